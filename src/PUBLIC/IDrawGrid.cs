namespace PUBLIC
{
    /// <summary>
    /// 背景网格抽象类
    /// </summary>
    public abstract class IDrawGrid : IDraw
    {
    }
}
