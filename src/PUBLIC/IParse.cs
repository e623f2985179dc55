namespace PUBLIC
{
    /// <summary>
    /// 心电图解析接口
    /// </summary>
    public interface IParse
    {
        /// <summary>
        /// 每个采样单位的幅度，微伏
        /// </summary>
        double ReservParam1 { get; }
    }
}
