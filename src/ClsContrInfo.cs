/*
 * Plain data holders for control settings, with no behavior of their own, declared outside any
 * namespace. ClsScheduleInfo nests two integer-keyed dictionaries: ScheduleData maps to
 * ClsTerminalInfo, whose TerminalData maps to ClsContactOutputInfo with three ClsContactOutput
 * values.
 */
using System;
using System.Collections.Generic;
using SoltaRio.Data;

/// <summary>
/// Holds three contact outputs and one analog output as separate properties. ContactOutputListCnt
/// is stored on its own, and nothing here ties it to how many of them are set.
/// </summary>
public class ClsInterlockInfo
{
    public int OID { get; set; }
    public int OutPutKbn { get; set; }
    public int Index { get; set; }
    public int ContactOutputListCnt { get; set; }
    public ClsContactOutputData ContactOutputData1 { get; set; }
    public ClsContactOutputData ContactOutputData2 { get; set; }
    public ClsContactOutputData ContactOutputData3 { get; set; }
    public ClsAnalogOutputData AnalogOutputData { get; set; }
}

public class ClsCompressorInfo
{
    public int DailyPatternNo { get; set; }
    /// <summary>
    /// The four time lists start null; nothing in this class creates them.
    /// </summary>
    public System.Collections.Generic.List<SoltaRio.Data.ClsControlTimeData> ControlTimeList1 { get; set; }
    public System.Collections.Generic.List<SoltaRio.Data.ClsControlTimeData> ControlTimeList2 { get; set; }
    public System.Collections.Generic.List<SoltaRio.Data.ClsControlTimeData> ControlTimeList3 { get; set; }
    public System.Collections.Generic.List<SoltaRio.Data.ClsControlTimeData> ControlTimeList4 { get; set; }
}

public class ClsScheduleInfo
{
    public int PatternNo { get; set; }
    public int OID { get; set; }
    public int OutPutKbn { get; set; }
    public int Index { get; set; }

    /// <summary>
    /// The dictionaries in these classes start null and must be assigned before entries are added.
    /// </summary>
    public Dictionary<int, ClsTerminalInfo> ScheduleData { get; set; }
}

public class ClsTerminalInfo
{
    public Dictionary<int, ClsContactOutputInfo> TerminalData { get; set; }
}

public class ClsContactOutputInfo
{
    public SoltaRio.Data.ClsContactOutput ContactOutput1 { get; set; }
    public SoltaRio.Data.ClsContactOutput ContactOutput2 { get; set; }
    public SoltaRio.Data.ClsContactOutput ContactOutput3 { get; set; }
}
