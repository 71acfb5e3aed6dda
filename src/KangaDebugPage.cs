/// <summary>
/// The debug menu's Kanga page: the base page's texts.
/// </summary>
public class KangaDebugPage : EllavioDebugPage
{
}
