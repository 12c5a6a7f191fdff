// Stand-in for a DockPanelSuite theme, since no theme package is served here: the package's own
// default factories, taken from its internal DefaultTheme, with a plain tab strip that draws a tab
// per content and hit-tests clicks on them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainDockTheme : ThemeBase, DockPanelExtender.IDockPaneStripFactory
    {
        public PlainDockTheme()
        {
            Type defaultTheme = typeof(ThemeBase).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme");
            DockPanelExtender defaults = ((ThemeBase)Activator.CreateInstance(defaultTheme, true)).Extender;
            foreach (PropertyInfo factory in typeof(DockPanelExtender).GetProperties())
                factory.SetValue(Extender, factory.GetValue(defaults, null), null);
            Extender.DockPaneStripFactory = this;
        }

        public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
        {
            return new PlainDockPaneStrip(pane);
        }

        private class PlainDockPaneStrip : DockPaneStripBase
        {
            private const int TabWidth = 140;

            public PlainDockPaneStrip(DockPane pane) : base(pane) { }

            protected override int MeasureHeight() { return Font.Height + 8; }

            /// <summary>
            /// This stub only repaints, so a tab beyond the strip's width stays out of view. The
            /// package's own strips shift their tabs so the given one shows.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) { Invalidate(); }

            protected override int HitTest(Point point)
            {
                int index = point.X / TabWidth;
                return point.X >= 0 && index < Tabs.Count ? index : -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath outline = new GraphicsPath();
                outline.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return outline;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return new Rectangle(Tabs.IndexOf(tab) * TabWidth, 0, TabWidth - 1, Height - 1);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                for (int i = 0; i < Tabs.Count; i++)
                {
                    Rectangle bounds = GetTabBounds(Tabs[i]);
                    if (Tabs[i].Content == DockPane.ActiveContent)
                        e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                    TextRenderer.DrawText(e.Graphics, Tabs[i].Content.DockHandler.TabText, Font, bounds, ForeColor);
                }
            }
        }
    }
}
