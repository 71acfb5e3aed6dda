using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine and PlayerPrefs, in the invariant culture, and reads what is logged.
/// </summary>
public abstract class EngineTest : IDisposable
{
    private readonly TextWriter m_console = Console.Out;
    protected readonly StringWriter m_log = new StringWriter();

    protected EngineTest()
    {
        EngineStandIn.Reset();
        PlayerPrefs.DeleteAll();
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Console.SetOut(m_log);
    }

    public void Dispose()
    {
        Console.SetOut(m_console);
    }
}
