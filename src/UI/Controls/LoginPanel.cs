/*
 * Checks a user name and password against a SoftwareUserManager. Clicking the login button, or
 * pressing Return while both fields are filled, runs the check. On success it raises LoginOk with
 * the matched user. On failure it shows a message and selects the user name. SetUserManager must
 * be called before the first attempt, because the click handler uses the manager directly.
 */
using HomeAlarm.Data.AccessControl;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace HomeAlarm.UI.Controls
{
    public class LoginPanel : UserControl
    {
        SoftwareUserManager softUserMgr = null; 
        public delegate void SoftwareUserDelegate(SoftwareUser user);

        private Panel panelLogin;
        private TextBox tbPassword;
        private TextBox tbUser;
        private ImageButton ibLogin;
        private IContainer components = null;

        /// <summary>
        /// Stores the manager and warns when CheckDefaultAdminOnly reports that only the default
        /// admin exists.
        /// </summary>
        public void SetUserManager(SoftwareUserManager softUserMgr)
        {
            this.softUserMgr = softUserMgr;
            if (softUserMgr.CheckDefaultAdminOnly())
            {
                MessageBox.Show(Strings.LoginOnlyDefaultUser);
            }
        }

        public LoginPanel()
        {
            InitializeComponent();
        }

        private void ibLogin_Click(object sender, EventArgs e)
        {
            // A null result means the name and password did not match.
            SoftwareUser user = softUserMgr.CheckUserPass(tbUser.Text, tbPassword.Text);
            if (user != null)
            {
                OnLoginOk(user);
            }
            else
            {
                MessageBox.Show(Strings.LoginFailed);
                tbUser.SelectAll();
            }
        }

        /// <summary>
        /// Focus given to the panel is passed on to the user name box.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            tbUser.Focus();
        }

        private SoftwareUserDelegate loginOkHandlers = null;

        /// <summary>
        /// Handlers are swapped in with CompareExchange. If another thread changed the field between the
        /// read and the swap, the loop retries with the new list, so concurrent add and remove
        /// never drop a handler.
        /// </summary>
        public event SoftwareUserDelegate LoginOk
        {
            add
            {                
                SoftwareUserDelegate current;
                SoftwareUserDelegate handler;
                do
                {
                    current = this.loginOkHandlers;
                    handler = (SoftwareUserDelegate)Delegate.Combine(current, value);
                }
                while (current != System.Threading.Interlocked.CompareExchange<SoftwareUserDelegate>(ref this.loginOkHandlers, handler, current));
            }
            remove
            {
                SoftwareUserDelegate current;
                SoftwareUserDelegate handler;
                do
                {
                    current = this.loginOkHandlers;
                    handler = (SoftwareUserDelegate)Delegate.Remove(current, value);
                }
                while (current != System.Threading.Interlocked.CompareExchange<SoftwareUserDelegate>(ref this.loginOkHandlers, handler, current));
            }
        }

        /// <summary>
        /// Calls every subscribed handler with the user, and does nothing when none are subscribed.
        /// </summary>
        public void OnLoginOk(SoftwareUser user)
        {
            if (loginOkHandlers != null)
            {
                loginOkHandlers(user);
            }
        }

        private void tbPassword_Enter(object sender, EventArgs e)
        {
            tbPassword.SelectAll();
        }

        private void tbUser_Enter(object sender, EventArgs e)
        {
            tbUser.SelectAll();
        }

        private void KeyUpEvt(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if ((tbUser.Text != "") && (tbPassword.Text != ""))
                {
                    ibLogin_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Hooked to both text boxes. Return submits only when both fields are non-empty, using the
        /// same path as a click. The click handler ignores the null sender and args.
        /// </summary>
        private void KeyDownEvt(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if ((tbUser.Text != "") && (tbPassword.Text != ""))
                {
                    ibLogin_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Empties both fields and puts focus back on the user name, ready for the next login.
        /// </summary>
        internal void Clear()
        {
            tbUser.Clear();
            tbPassword.Clear();
            tbUser.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The password box masks input with '*'. Tab order runs user name, then password, then the
        /// login button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginPanel));
            this.panelLogin = new Panel();
            this.tbPassword = new TextBox();
            this.tbUser = new TextBox();
            this.ibLogin = new ImageButton();
            this.panelLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLogin
            // 
            this.panelLogin.BackgroundImage = (Image)resources.GetObject("panelLogin.BackgroundImage");
            this.panelLogin.Controls.Add(this.tbPassword);
            this.panelLogin.Controls.Add(this.tbUser);
            this.panelLogin.Controls.Add(this.ibLogin);
            this.panelLogin.Location = new Point(3, 3);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new Size(539, 233);
            this.panelLogin.TabIndex = 0;
            // 
            // tbPassword
            // 
            this.tbPassword.BorderStyle = BorderStyle.None;
            this.tbPassword.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword.Location = new Point(82, 134);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(360, 24);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.KeyDown += new KeyEventHandler(this.KeyDownEvt);
            this.tbPassword.Enter += new EventHandler(this.tbPassword_Enter);
            // 
            // tbUser
            // 
            this.tbUser.BorderStyle = BorderStyle.None;
            this.tbUser.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbUser.Location = new Point(82, 84);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new Size(404, 24);
            this.tbUser.TabIndex = 0;
            this.tbUser.KeyDown += new KeyEventHandler(this.KeyDownEvt);
            this.tbUser.Enter += new EventHandler(this.tbUser_Enter);
            // 
            // ibLogin
            // 
            this.ibLogin.BackColor = Color.Transparent;
            this.ibLogin.Cursor = Cursors.Hand;
            this.ibLogin.FlatAppearance.BorderSize = 0;
            this.ibLogin.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.ibLogin.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.ibLogin.FlatStyle = FlatStyle.Flat;
            this.ibLogin.ImageDefault = null;
            this.ibLogin.ImageHover = null;
            this.ibLogin.ImagePress = null;
            this.ibLogin.Location = new Point(448, 126);
            this.ibLogin.Name = "ibLogin";
            this.ibLogin.Size = new Size(44, 43);
            this.ibLogin.TabIndex = 2;
            this.ibLogin.UseVisualStyleBackColor = true;
            this.ibLogin.Click += new EventHandler(this.ibLogin_Click);
            // 
            // LoginPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelLogin);
            this.Name = "LoginPanel";
            this.Size = new Size(545, 239);
            this.panelLogin.ResumeLayout(false);
            this.panelLogin.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
