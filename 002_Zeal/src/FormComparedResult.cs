/*
 * Displays the outcome of a comparison as a match or mismatch message for each flag of a
 * FormComCompare.CComparedResult. The constructor sets the captions from display strings and keeps
 * the main form, the calling compare view and the result. It then calls Renew, which reads six
 * boolean flags and writes the matching display string into the label beside each caption. OK
 * closes the compare view as well as this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;



namespace Zeal
{
    internal partial class FormComparedResult : Form
    {
        private FormMain Main { get; set; }
        private FormComCompare ParentView { get; set; }
        private FormComCompare.CComparedResult ComparedResult { get; set; }

        /// <summary>
        /// Renew is called last because it reads ComparedResult and the main form's display
        /// strings, and both are set above.
        /// </summary>
        public FormComparedResult(FormMain main, FormComCompare parentView, FormComCompare.CComparedResult comparedResult)
        {
            InitializeComponent();

            Main = main;
            Font = Main.Font;
            this.Text = Main.DisplayString.GetUiInfo(2300);
            this.groupBoxDataMap.Text = Main.DisplayString.GetUiInfo(2301);
            this.labelGroupData.Text = Main.DisplayString.GetUiInfo(2302);
            this.labelRegisterMap.Text = Main.DisplayString.GetUiInfo(2303);
            this.groupBoxSystemData.Text = Main.DisplayString.GetUiInfo(2304);
            this.labelRegType.Text = Main.DisplayString.GetUiInfo(2305);
            this.labelRegStart.Text = Main.DisplayString.GetUiInfo(2306);
            this.labelAddressBias.Text = Main.DisplayString.GetUiInfo(2307);
            this.labelSlaveMapMethod.Text = Main.DisplayString.GetUiInfo(2308);
            ParentView = parentView;
            ComparedResult = comparedResult;
            Renew();
        }

        public void Renew()
        {

            // A true flag shows string 2309 and a false flag shows 2310, and the same pair is used
            // for all six labels.
            string okMessage = Main.DisplayString.GetUiInfo(2309);
            string ngMessage = Main.DisplayString.GetUiInfo(2310);
            if (!ComparedResult.IsSamePlcGroup)
            {
                this.label121.Text = ngMessage;
            }
            else
            {
                this.label121.Text = okMessage;
            }


            if (!ComparedResult.IsSamePlcData)
            {
                this.label122.Text = ngMessage;
            }
            else
            {
                this.label122.Text = okMessage;
            }


            // The system-data group holds four flags, shown top to bottom: QZ in label221, QSQX in
            // label222, QQ in label223 and RK in label224.
            if (!ComparedResult.IsSameSystemRegisterQZ)
            {
                this.label221.Text = ngMessage;
            }
            else
            {
                this.label221.Text = okMessage;
            }

            if (!ComparedResult.IsSameSystemRegisterQSQX)
            {
                this.label222.Text = ngMessage;
            }
            else
            {
                this.label222.Text = okMessage;
            }


            if (!ComparedResult.IsSameSystemRegisterQQ)
            {
                this.label223.Text = ngMessage;
            }
            else
            {
                this.label223.Text = okMessage;
            }


            if (!ComparedResult.IsSameSystemRegisterRK)
            {
                this.label224.Text = ngMessage;
            }
            else
            {
                this.label224.Text = okMessage;
            }


        }



        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The parent compare view is closed before this form, so confirming the result closes
            // both windows.
            ParentView.Close();
            Close();
        }

    }
}
