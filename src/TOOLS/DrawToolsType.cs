/*
 * Names the two measurement tools: rhythm marking and line measuring.
 */
namespace TOOLS
{
    /// <summary>
    /// 绘图工具类型
    /// </summary>
    public enum DrawToolsType
    {
        RhythmMeasurements,
        LineMeasurements
    }
}
