using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelsaRio;
using SelsaRio.Forms;
using SelsaRio.Forms.ColorMatcher;
using Xunit;

namespace PowerTool.Tests
{
    // A window holding a validating field, a box to tab to, and a second window to click into.
    // The error alerts the field raises are answered with OK, and their messages kept.
    class FieldWindow : IDisposable
    {
        public readonly Form Window = new Form();
        public readonly List<string> Alerts = new List<string>();
        readonly TextBox m_field, m_next = new TextBox(), m_elsewhere = new TextBox();
        readonly Form m_other = new Form();
        readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();

        public FieldWindow(TextBox field)
        {
            m_field = field;
            m_next.Top = 40;
            Window.Controls.Add(field);
            Window.Controls.Add(m_next);
            m_other.Controls.Add(m_elsewhere);
            m_timer.Interval = 20;
            m_timer.Tick += answerAlert;
            m_timer.Start();
            Window.Show();
            m_other.Show();
        }

        void answerAlert(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is DeviceAlertForm && form.Visible)
                {
                    Alerts.Add(form.Text + ": " + form.Controls.Find("lblMessage", true)[0].Text);
                    form.AcceptButton.PerformClick();
                    return;
                }
            }
        }

        // Types over the field's text; keys change the text without its Text setter.
        public void type(string text)
        {
            Window.Activate();
            m_field.Focus();
            m_field.SelectAll();
            m_field.SelectedText = text;
        }

        public void tab()
        {
            m_next.Focus();
            Application.DoEvents();
        }

        public void clickElsewhere()
        {
            m_other.Activate();
            m_elsewhere.Focus();
            Application.DoEvents();
        }

        public void Dispose()
        {
            m_timer.Dispose();
            m_other.Dispose();
            Window.Dispose();
        }
    }

    public class FormsTests : IDisposable
    {
        // Under Mono the Load handlers of LoadConfigurationCheck and ProgressDialog throw from
        // Core.HideTitlebar (user32 SetWindowLong, Windows only); WinForms hands that to
        // Application.ThreadException. These tests let that one go, which skips the rest of Load,
        // and fail on any other.
        public FormsTests() { Application.ThreadException += windowsOnlyLoad; }
        public void Dispose() { Application.ThreadException -= windowsOnlyLoad; }

        static void windowsOnlyLoad(object sender, ThreadExceptionEventArgs e)
        {
            if (!e.Exception.StackTrace.Contains("CoreLib.Core.HideTitlebar"))
                throw new InvalidOperationException("Unexpected exception in a form", e.Exception);
        }

        static LoadConfigurationCheck.LoadConfigurationResult answer(string button)
        {
            LoadConfigurationCheck dialog = new LoadConfigurationCheck();
            dialog.Shown += delegate
            {
                if (button == null)
                    dialog.Close();
                else
                    ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
            };
            dialog.ShowDialog();
            return dialog.Result;
        }

        [Fact]
        public void LoadConfigurationCheckReportsTheButtonPressedAndQuitWhenClosedOtherwise()
        {
            Assert.Equal(LoadConfigurationCheck.LoadConfigurationResult.eLoad, answer("btnLoadConfiguration"));
            Assert.Equal(LoadConfigurationCheck.LoadConfigurationResult.eNew, answer("btnNewConfiguration"));
            Assert.Equal(LoadConfigurationCheck.LoadConfigurationResult.eQuit, answer("btnQuit"));
            Assert.Equal(LoadConfigurationCheck.LoadConfigurationResult.eQuit, answer(null));
        }

        // A layout: root { g1 { d3 }, g2, d1, d2 }; groups carry the image index past the
        // status images, as DeviceEdit gives them.
        static ClickedTree layout(out TreeNode g1, out TreeNode g2, out TreeNode d1, out TreeNode d2, out TreeNode d3)
        {
            ClickedTree tree = new ClickedTree();
            tree.ImageList.Images.Add(new Bitmap(1, 1));
            TreeNode root = tree.Nodes.Add("root");
            g1 = root.Nodes.Add("g1");
            g2 = root.Nodes.Add("g2");
            d1 = root.Nodes.Add("d1");
            d2 = root.Nodes.Add("d2");
            d3 = g1.Nodes.Add("d3");
            root.ImageIndex = g1.ImageIndex = g2.ImageIndex = 1;
            d1.ImageIndex = d2.ImageIndex = d3.ImageIndex = 0;
            return tree;
        }

        static void moveTo(ClickedTree tree, TreeNode clicked, string group)
        {
            using (MoveToGroup dialog = new MoveToGroup(tree, clicked))
            {
                dialog.Shown += delegate
                {
                    ((ComboBox)dialog.Controls.Find("cmbGroups", true)[0]).SelectedItem = group;
                    dialog.AcceptButton.PerformClick();
                };
                dialog.ShowDialog();
                Assert.True(dialog.nodesMoved());
            }
        }

        [Fact]
        public void MoveToGroupMovesTheClickedNodeWhenItIsNotSelected()
        {
            TreeNode g1, g2, d1, d2, d3;
            ClickedTree tree = layout(out g1, out g2, out d1, out d2, out d3);
            tree.click(d1);

            moveTo(tree, d2, @"root\g2");

            Assert.Same(g2, d2.Parent);
            Assert.Equal("root", d1.Parent.Text);
        }

        [Fact]
        public void MoveToGroupMovesTheWholeSelectionAndChildrenStayWithTheirGroup()
        {
            TreeNode g1, g2, d1, d2, d3;
            ClickedTree tree = layout(out g1, out g2, out d1, out d2, out d3);
            tree.click(g1);
            tree.click(d1, Keys.Control);

            moveTo(tree, d1, @"root\g2");

            Assert.Equal(new[] { g1, d1 }, g2.Nodes.Cast<TreeNode>());
            Assert.Same(g1, d3.Parent);
            Assert.Equal("root", d2.Parent.Text);
        }

        [Fact]
        public void ProgressDialogRefusesToCloseUntilCloseDialog()
        {
            ProgressDialog dialog = new ProgressDialog("Loading Configuration");
            dialog.Show();

            dialog.Close();
            Application.DoEvents();
            Assert.True(dialog.Visible);

            dialog.CloseDialog();
            Assert.True(dialog.IsDisposed);
        }

        [Fact]
        public void ValidatingIntTextFieldRefusesAValueOutsideItsRangeAndKeepsTheLastValidText()
        {
            ValidatingIntTextField field = new ValidatingIntTextField();
            field.MaxValue = 100;
            field.Text = "42";
            using (FieldWindow window = new FieldWindow(field))
            {
                // Tabbing away is refused and the field stays active.
                window.type("170");
                window.tab();
                Assert.Same(field, window.Window.ActiveControl);
                Assert.Equal(new[] { "Invalid Value: Value is invalid\r\nMinimum: 0\r\nMaximum: 100" }, window.Alerts);

                // Leaving for another window puts the last valid text back.
                window.type("170");
                window.clickElsewhere();
                Assert.Equal(2, window.Alerts.Count);
                Assert.Equal("42", field.Text);

                // A cleared field is accepted as 0.
                window.type("");
                window.tab();
                Assert.Equal(0, field.ConvertedValue);
            }
        }

        [Fact]
        public void ValidatingDoubleTextFieldChecksTheRangeInDeviceUnitsAndKeepsTheLastAcceptedText()
        {
            // Device units of a tenth, shown with two places: 0 to 1000 shows as 0 to 100.
            ValidatingDoubleTextField field = new ValidatingDoubleTextField();
            field.MaxValue = 1000;
            field.ConversionFactor = 10;
            field.DecimalPlaces = 2;
            field.Value = 500;
            using (FieldWindow window = new FieldWindow(field))
            {
                window.type("99.5");
                window.tab();
                Assert.Empty(window.Alerts);
                Assert.Equal("99.50", field.Text);

                window.type("150");
                window.clickElsewhere();
                Assert.Equal(new[] { "Invalid Value: Value is invalid\r\nMinimum: 0\r\nMaximum: 100" }, window.Alerts);
                Assert.Equal("99.50", field.Text);
            }
        }

        [Fact]
        public void ChromaticityDiagramMarksTheOutlineAndFillsInsideItOnly()
        {
            // The grid ChromaticityPanel draws: 300 by 300, indexed [column][row].
            const int size = 300;
            int outline = unchecked((int)0xFF010101);
            int[][] pixels = new int[size][];
            for (int x = 0; x < size; x++)
                pixels[x] = new int[size];

            new ChromaticityDiagram(size, size).Compute(pixels);

            // Every row the outline crosses holds one unbroken run of pixels, filled from the
            // left edge and ending on the marked right edge; the rest of the row stays empty.
            int rows = 0;
            for (int y = 0; y < size; y++)
            {
                List<int> run = new List<int>();
                for (int x = 0; x < size; x++)
                {
                    if (pixels[x][y] != 0)
                        run.Add(x);
                }
                if (run.Count == 0)
                    continue;
                rows++;
                Assert.Equal(run.Count - 1, run[run.Count - 1] - run[0]);
                Assert.Equal(outline, pixels[run[run.Count - 1]][y]);
            }
            // From the top of the green tip (y 0.834) to the blue end (y 0.005).
            Assert.Equal(250, rows);

            Func<float, float, int> at = (cx, cy) => pixels[(int)(cx * size)][(int)((1 - cy) * size)];
            Assert.Equal(0, at(0.05f, 0.1f));
            Assert.Equal(0, at(0.4f, 0.05f));
            Assert.Equal(0, at(0.6f, 0.6f));
            Assert.Equal(Color.Red.ToArgb(), at(0.68f, 0.30f));
            Assert.Equal(Color.Lime.ToArgb(), at(0.2f, 0.7f));
            Assert.Equal(Color.Blue.ToArgb(), at(0.14f, 0.05f));
        }
    }
}
