/*
 * Administrator login dialog: it checks the typed text against a password derived from today's
 * date. On a match it unlocks the alarm, control, data and power group boxes of the first open
 * Alarm form, starts that form's Timer_Login, and logs the login through ShowData and SaveData. A
 * blank or wrong entry shows a message box and leaves the dialog open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CW_Alarm
{
    /// <summary>
    /// 管理员登录窗口：输入当天的动态密码后开放报警、控制、参数与电源功能
    /// </summary>
    public class Alarm_Login : Form
    {
        #region ————构造函数————
        public Alarm_Login()
        {
            InitializeComponent();
        }
        #endregion

        #region ————按钮相关操作————
        /// <summary>
        /// The empty check runs before the password check, and each one returns early, so the main
        /// form is touched only on a match.
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (TB_Password.Text == "")
            {
                MessageBox.Show("请输入密码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // 动态密码 = 913 × (年 + 月 × 日)，与主界面的Password相同
            string Password = Convert.ToString(DateTime.Now.Year * 913 + DateTime.Now.Month * DateTime.Now.Day * 913);
            // The comparison is exact text against the plain decimal number, so any spaces or
            // leading zeros make it fail. The value is recomputed from the local clock on each
            // click, so a password that worked before midnight fails after it.
            if (TB_Password.Text != Password)
            {
                MessageBox.Show("密码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Only the first open form of type Alarm is unlocked, because break stops the search
            // there. If no Alarm form is open, nothing is unlocked but the dialog still closes
            // below.
            foreach (Form form in Application.OpenForms)
            {
                Alarm Main = form as Alarm;
                if (Main != null)
                {
                    Main.Btn_Login.Text = "退出登录";
                    Main.GB_Alarm.Enabled = true;
                    Main.GB_Control.Enabled = true;
                    Main.GB_DATA.Enabled = true;
                    Main.GB_Power.Enabled = true;
                    Main.Timer_Login.Start();
                    Main.ShowData("管理员登录成功！");
                    Main.SaveData("管理员登录成功！");
                    break;
                }
            }
            this.Close();
        }
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region ————窗体设计————

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton make Enter press OK and Esc press Cancel. The dialog opens
        /// centred, stays on top, and cannot be resized, minimised or maximised.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lb_Password = new System.Windows.Forms.Label();
            this.TB_Password = new System.Windows.Forms.TextBox();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lb_Password
            // 
            this.Lb_Password.AutoSize = true;
            this.Lb_Password.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb_Password.Location = new System.Drawing.Point(20, 28);
            this.Lb_Password.Name = "Lb_Password";
            this.Lb_Password.Size = new System.Drawing.Size(105, 14);
            this.Lb_Password.TabIndex = 0;
            this.Lb_Password.Text = "管理员密码：";
            // 
            // TB_Password
            // 
            this.TB_Password.Location = new System.Drawing.Point(120, 25);
            this.TB_Password.Name = "TB_Password";
            this.TB_Password.PasswordChar = '*';
            this.TB_Password.Size = new System.Drawing.Size(150, 21);
            this.TB_Password.TabIndex = 1;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Location = new System.Drawing.Point(60, 70);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(80, 28);
            this.Btn_OK.TabIndex = 2;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(160, 70);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Alarm_Login
            // 
            this.AcceptButton = this.Btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.TB_Password);
            this.Controls.Add(this.Lb_Password);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Alarm_Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管理员登录";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label Lb_Password;
        public System.Windows.Forms.TextBox TB_Password;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;

        #endregion
    }
}
