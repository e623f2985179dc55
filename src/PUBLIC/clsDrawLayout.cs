/*
 * Container of drawable items that is itself drawable: items are kept in insertion order, looked
 * up by name or kind, and receive the same density and scale whenever the layout's setters run.
 */
using System.Collections.Generic;

namespace PUBLIC
{
    /// <summary>
    /// 绘图布局，管理所有绘图对象
    /// </summary>
    public class clsDrawLayout : IDraw
    {
        private List<IDraw> m_draws = new List<IDraw>();

        /// <summary>
        /// 添加绘图对象
        /// </summary>
        public void addDraw(IDraw draw)
        {
            // Duplicates are accepted; items added after a setPotsPerMM or setScale call keep
            // their own values until the next call.
            this.m_draws.Add(draw);
        }
        /// <summary>
        /// 按名称获得绘图对象，没有返回null
        /// </summary>
        public IDraw getDraw(string name)
        {
            // Linear scan returning the first match in insertion order, so a duplicate name hides
            // later items.
            foreach (IDraw draw in this.m_draws)
            {
                if (draw.Name == name)
                    return draw;
            }
            return null;
        }
        /// <summary>
        /// 获得第一个指定类型的绘图对象，没有返回null
        /// </summary>
        public IDraw getFirstDraw(DrawType type)
        {
            foreach (IDraw draw in this.m_draws)
            {
                if (draw.Type == type)
                    return draw;
            }
            return null;
        }
        public override void setPotsPerMM(double h, double v)
        {
            // The layout's own values are set too, then copied to each child.
            base.setPotsPerMM(h, v);
            foreach (IDraw draw in this.m_draws)
            {
                draw.setPotsPerMM(h, v);
            }
        }
        public override void setScale(double user_s, double user_mv, double hdevscale, double vdevscale)
        {
            base.setScale(user_s, user_mv, hdevscale, vdevscale);
            foreach (IDraw draw in this.m_draws)
            {
                draw.setScale(user_s, user_mv, hdevscale, vdevscale);
            }
        }
    }
}
