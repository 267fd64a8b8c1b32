/*
 * A menu window whose six buttons each open another window and then hide this one. Three buttons
 * open their own record forms. The three undo buttons all open the same TableButton form and tell
 * it apart only by the label string they pass in. A nested ComboBoxItem class pairs display text
 * with a value.
 */
using System;
using System.Windows.Forms;



namespace DordaVik.Forms
{
    public partial class ToRecordChoose : Form
    {
        public ToRecordChoose()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowDialog blocks until the ToRecordFrom window closes, so this menu stays visible
        /// behind it and is hidden only afterwards. The other handlers use Show, which returns at
        /// once, so they hide the menu straight away.
        /// </summary>
        private void btn_ToRec_Click(object sender, EventArgs e)
        {
            ToRecordFrom ToRecordOpeae = new ToRecordFrom();
            ToRecordOpeae.ShowDialog();
            ToRecordOpeae.Focus();
            this.Hide();
        }

        private void btn_ToRecBack_Click(object sender, EventArgs e)
        {
            // The string passed here is the only thing that sets this undo window apart from the
            // other two, so it has to match what TableButton expects.
            WinFrom1.ToFile.TableButton BackOpeate = new WinFrom1.ToFile.TableButton("转院备案撤销");
            BackOpeate.Show();
            BackOpeate.Focus();
            this.Hide();
        }

        private void btn_SlowBack_Click(object sender, EventArgs e)
        {
            WinFrom1.ToFile.TableButton BackOpeate = new WinFrom1.ToFile.TableButton("慢特病备案撤销");
            BackOpeate.Show();
            BackOpeate.Focus();
            this.Hide();
        }

        private void btn_DesigBack_Click(object sender, EventArgs e)
        {
            WinFrom1.ToFile.TableButton BackOpeate = new WinFrom1.ToFile.TableButton("定点备案撤销");
            BackOpeate.Show();
            BackOpeate.Focus();
            this.Hide();
        }

        private void btn_Slow_Click(object sender, EventArgs e)
        {
            Forms.SlowSpecRecord SlowSpecOper = new SlowSpecRecord();
            SlowSpecOper.Show();
            SlowSpecOper.Focus();
            this.Hide();
        }

        private void btn_Desig_Click(object sender, EventArgs e)
        {
            PerDesigRecord PerDesigOperate = new PerDesigRecord();
            PerDesigOperate.Show();
            PerDesigOperate.Focus();
            this.Hide();
        }


        /// <summary>
        /// Pairs display text with a value of any type. ToString returns the text so that a
        /// ComboBox shows it, and gives null if Text was never set.
        /// </summary>
        public class ComboBoxItem
        {
            public override string ToString()
            {
                return _text;
            }
            public String Text
            {
                set
                {
                    this._text = value;
                }
                get
                {
                    return this._text;
                }
            }
            public object Value
            {
                set
                {
                    this._value = value;
                }
                get
                {
                    return this._value;
                }
            }
            private String _text = null;
            private object _value = null;
        }

    }
}
