using Core.Utils;

/// <summary>
/// The hook; SeaColour reads how far it has dived from its position.
/// </summary>
public class HookDive : BaseBehaviour
{
}
