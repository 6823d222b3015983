/*
 * Stand-in for the DockPanelSuite theme packages, which are not served here. A plain theme that
 * keeps the panel's default factories, draws each pane's tabs with their TabText, and keeps the
 * auto-hide strip empty, so that the docked panes show and switch on a click.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase
    {
        /// <summary>
        /// Takes the other factories from the panel's theme, so it must be made before that theme
        /// is replaced.
        /// </summary>
        public PlainTheme(DockPanel dockPanel, DockPanelSkin skin)
        {
            Skin = skin;
            DockPanelExtender defaults = dockPanel.Theme.Extender;
            Extender.AutoHideWindowFactory = defaults.AutoHideWindowFactory;
            Extender.DockIndicatorFactory = defaults.DockIndicatorFactory;
            Extender.DockOutlineFactory = defaults.DockOutlineFactory;
            Extender.DockPaneCaptionFactory = defaults.DockPaneCaptionFactory;
            Extender.DockPaneFactory = defaults.DockPaneFactory;
            Extender.DockPaneSplitterControlFactory = defaults.DockPaneSplitterControlFactory;
            Extender.DockWindowFactory = defaults.DockWindowFactory;
            Extender.FloatWindowFactory = defaults.FloatWindowFactory;
            Extender.PaneIndicatorFactory = defaults.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = defaults.PanelIndicatorFactory;
            Extender.WindowSplitterControlFactory = defaults.WindowSplitterControlFactory;
            Extender.DockPaneStripFactory = new PlainFactory();
            Extender.AutoHideStripFactory = new PlainFactory();
        }

        private class PlainFactory : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IAutoHideStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new PlainDockPaneStrip(pane);
            }

            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new EmptyAutoHideStrip(panel);
            }
        }

        private class PlainDockPaneStrip : DockPaneStripBase
        {
            public PlainDockPaneStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            /// <summary>
            /// Only repaints; tabs wider than the strip are never scrolled into view, unlike
            /// DockPanelSuite's own themes, which offer an overflow list of hidden tabs.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content)
            {
                Invalidate();
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                }
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int left = 0;
                foreach (Tab other in Tabs)
                {
                    int width = TextRenderer.MeasureText(other.Content.DockHandler.TabText, Font).Width + 16;
                    if (other == tab)
                        return new Rectangle(left, 0, width, Height);
                    left += width;
                }
                return Rectangle.Empty;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab tab in Tabs)
                {
                    Rectangle bounds = GetTabBounds(tab);
                    if (tab.Content == DockPane.ActiveContent)
                        e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, bounds);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText);
                }
            }
        }

        /// <summary>
        /// Keeps zero bounds, so that it covers no pane.
        /// </summary>
        private class EmptyAutoHideStrip : AutoHideStripBase
        {
            public EmptyAutoHideStrip(DockPanel panel) : base(panel)
            {
            }

            /// <summary>
            /// With zero height and no hit target, an auto-hidden pane shows no tab to bring it
            /// back, unlike DockPanelSuite's themes, which draw one tab per auto-hidden window.
            /// </summary>
            protected override int MeasureHeight()
            {
                return 0;
            }

            protected override IDockContent HitTest(Point point)
            {
                return null;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return Rectangle.Empty;
            }

            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                base.SetBoundsCore(x, y, 0, 0, specified);
            }
        }
    }
}
