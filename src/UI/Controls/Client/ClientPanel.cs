/*
 * A user control that edits one Client record. LoadClient stores the record in currentClient and
 * fills the fields. The TextChanged handlers reformat CPF/CNPJ, phone, area code, CEP and install
 * date input through Masks as the user types, and the Leave handlers copy field values back into
 * currentClient. Every write path ends in OnClientSave, which sets the save button's Enabled state
 * from ValidateAllFields and raises ClientSave. With disableCPFCNPJ set, LoadClient subscribes the
 * record's Update to ClientSave, and Unload removes it and drops currentClient; LoadClient must
 * run before any field loses focus, since the Leave handlers write to currentClient directly.
 */
using System;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using HomeAlarm.UI.Controls.Base;
using HomeAlarm.Data.Elements;
using HomeAlarm.Utils;
using HomeAlarm.Properties;

namespace HomeAlarm.UI.Controls.Client
{
    /// <summary>
    /// Code made with the intention of maintaining client data safe, checking
    /// filled data and creating event based on it.
    /// </summary>
    public partial class ClientPanel : UserControl
    {
        /// <summary>
        /// Handlers receive the element being edited; OnClientSave passes currentClient, which can
        /// be null when tbCPF changes with no client loaded.
        /// </summary>
        public delegate void ClientSaveDelegate(BaseElement element);
        public event ClientSaveDelegate ClientSave;

        /// <summary>
        /// Record being edited: set by LoadClient, set to null by Unload, and written field by
        /// field by the Leave handlers, tbCPF_TextChanged and ibSave_Click.
        /// </summary>
        private Data.Elements.Client currentClient;
        /// <summary>
        /// Separator characters stripped by Masks.ExtractMarkers before masking and before the
        /// checksum; every mask in this control uses only these three.
        /// </summary>
        private static string[] markers = { "-", ".", "/" };
        

        #region Constructors

        /// <summary>
        /// Default constructor, nothing special
        /// </summary>
        public ClientPanel()
        {
            // InitializeComponent creates the labels, so it must run before their designer texts
            // are replaced by the localized Strings values below.
            InitializeComponent();
            labelName.Text = Strings.Name;
            // rb_CheckedChanged compares this label with Strings.CPF and Strings.CNPJ to tell
            // which mask is active, so it must start as Strings.CPF to match rbCPF being checked
            // by default.
            labelCPF.Text = Strings.CPF;
            labelAddress.Text = Strings.Address;
            labelAddressCompl.Text = Strings.Address2;
            labelCell.Text = Strings.Cellphone;
            labelCEP.Text = Strings.CEP;
            labelCity.Text = Strings.City;
            labelEMail.Text = Strings.Email;
            labelInstallDate.Text = Strings.InstallDate;
            labelNumber.Text = Strings.Number;
            labelPhone.Text = Strings.Phone;
            labelState.Text = Strings.State;
            labelVersion.Text = Strings.Version;
        }

        #endregion

        #region Private methods

        #region CPF field
        /// <summary>
        /// Apply a MASK to the CPF field as user is typing it.
        /// </summary>
        /// <param name="sender">tbCPF</param>
        /// <param name="e">Event parameters</param>
        private void tbCPF_TextChanged(object sender, EventArgs e)
        {
            if (sender is CTextBox)
            {
                // 14 and 18 are the lengths of the two masks below, so a box of exactly that
                // length holds a complete number.
                int maxlength = rbCPF.Checked ? 14 : 18;
                string mask = rbCPF.Checked ? "xxx.xxx.xxx-xx" : "xx.xxx.xxx/xxxx-xx";
                string validString = rbCPF.Checked ? "^([0-9]{3}[.]){2}[0-9]{3}[-][0-9]{2}$" : "^[0-9]{2}[.][0-9]{3}[.][0-9]{3}[/][0-9]{4}[-][0-9]{2}$";
                // Separators are stripped and re-inserted by the mask, and the caret moves by the
                // change in length: if typing turns text of length 4 with the caret at 4 into text
                // of length 5, the caret goes to 5, past the added separator.
                string digits = Masks.ExtractMarkers(((CTextBox)sender).Text, markers);
                int currentPosition = ((CTextBox)sender).SelectionStart;
                int beforeCount = ((CTextBox)sender).Text.Length;

                ((CTextBox)sender).Text = Masks.MaskValue(mask, digits, markers);

                currentPosition += ((CTextBox)sender).Text.Length - beforeCount;
                // If the text shrank by more than the caret position the shifted value would be
                // negative, which SelectionStart rejects with an exception.
                if (currentPosition < 0)
                    currentPosition = 0;
                ((CTextBox)sender).SelectionStart = currentPosition;


                Regex validCPF = new Regex(validString);
                // Only a complete, well-formed number with matching check digits is written into
                // the record; while typing, or with no client loaded, the record keeps its
                // previous value, though OnClientSave still runs on every change.
                if (((CTextBox)sender).Text.Length == maxlength && currentClient != null)
                {
                    if (validCPF.IsMatch(((CTextBox)sender).Text))
                    {
                        if (ValidateCPF())
                        {
                            currentClient.IsCPF = rbCPF.Checked;
                            currentClient.CPF = tbCPF.Text;
                        }
                    }
                }

                OnClientSave(currentClient);
            }
        }
        #endregion

        #region Phone field
        /// <summary>
        /// Apply a MASK to the phone field as user is typing it.
        /// </summary>
        /// <param name="sender">tbPhone or tbCell</param>
        /// <param name="e">Event parameters</param>
        private void Phone_TextChanged(object sender, EventArgs e)
        {
            // Same reformat-and-move-caret steps as the tax number box, with the fixed mask
            // xxxx-xxxx; nothing is stored here, TextBox_Leave copies the value.
            if (sender is CTextBox)
            { 
                string digits = Masks.ExtractMarkers(((CTextBox)sender).Text, markers);
                int currentPosition = ((CTextBox)sender).SelectionStart;
                int beforeCount = ((CTextBox)sender).Text.Length;

                ((CTextBox)sender).Text = Masks.MaskValue("xxxx-xxxx", digits, markers);

                currentPosition += ((CTextBox)sender).Text.Length - beforeCount;
                if (currentPosition < 0)
                    currentPosition = 0;
                ((CTextBox)sender).SelectionStart = currentPosition;
            }
        }
        #endregion

        #region Area code field
        /// <summary>
        /// Apply a MASK to the Area code field as user is typing it.
        /// </summary>
        /// <param name="sender">tbPhoneDDD or tbCellDDD</param>
        /// <param name="e">Event parameters</param>
        private void DDD_TextChanged(object sender, EventArgs e)
        {
            // Area code boxes use the two-character mask xx; TextBox_Leave copies them.
            if (sender is CTextBox)
            {
                string digits = Masks.ExtractMarkers(((CTextBox)sender).Text, markers);
                int currentPosition = ((CTextBox)sender).SelectionStart;
                int beforeCount = ((CTextBox)sender).Text.Length;

                ((CTextBox)sender).Text = Masks.MaskValue("xx", digits, markers);

                currentPosition += ((CTextBox)sender).Text.Length - beforeCount;
                if (currentPosition < 0)
                    currentPosition = 0;
                ((CTextBox)sender).SelectionStart = currentPosition;
            }
        }
        #endregion

        #region Install date field
        /// <summary>
        /// Apply a MASK to the install date field as user is typing it.
        /// </summary>
        /// <param name="sender">tbInstallDate</param>
        /// <param name="e">Event parameters</param>
        private void tbInstallDate_TextChanged(object sender, EventArgs e)
        {
            // Masked as xx/xx/xx; day and month ranges are checked only in TextBox_Leave.
            if (sender is CTextBox)
            {
                string digits = Masks.ExtractMarkers(((CTextBox)sender).Text, markers);
                int currentPosition = ((CTextBox)sender).SelectionStart;
                int beforeCount = ((CTextBox)sender).Text.Length;

                ((CTextBox)sender).Text = Masks.MaskValue("xx/xx/xx", digits, markers);

                currentPosition += ((CTextBox)sender).Text.Length - beforeCount;
                if (currentPosition < 0)
                    currentPosition = 0;
                ((CTextBox)sender).SelectionStart = currentPosition;
            }
        }
        #endregion

        #region CEP field
        /// <summary>
        /// Apply a MASK to the CEP field as user is typing it.
        /// </summary>
        /// <param name="sender">tbCEP</param>
        /// <param name="e">Event parameters</param>
        private void tbCEP_TextChanged(object sender, EventArgs e)
        {
            // Masked as xxxxx-xxx.
            if (sender is CTextBox)
            {
                string digits = Masks.ExtractMarkers(((CTextBox)sender).Text, markers);
                int currentPosition = ((CTextBox)sender).SelectionStart;
                int beforeCount = ((CTextBox)sender).Text.Length;

                ((CTextBox)sender).Text = Masks.MaskValue("xxxxx-xxx", digits, markers);

                currentPosition += ((CTextBox)sender).Text.Length - beforeCount;
                if (currentPosition < 0)
                    currentPosition = 0;
                ((CTextBox)sender).SelectionStart = currentPosition;
            }
        }
        #endregion

        #region CPF Validation
        /// <summary>
        /// Checks the digits of tbCPF against the CPF or CNPJ check-digit rules, chosen by rbCPF;
        /// too few digits returns false, so an empty box never validates.
        /// </summary>
        private bool ValidateCPF()
        {
            string digits = Masks.ExtractMarkers(tbCPF.Text, markers);

            int sum, rest;
            if (rbCPF.Checked)
            {
                sum = 0;
                rest = 0;
                if (digits.Length < 11)
                {
                    return false;
                }

                // First check digit: the first nine digits weighted 10 down to 2, then 11 minus
                // the remainder, with 10 or 11 becoming 0. For 111.111.111-11 the sum is 54, 54 %
                // 11 = 10, giving 1.
                for (int i = 0; i < 9; i++)
                {
                    sum += int.Parse(digits[i].ToString()) * (10 - i);
                }
                sum = 11 - (sum % 11);
                if (sum >= 10)
                    sum = 0;

                // Second check digit: the same nine digits weighted 11 down to 3, plus twice the
                // first check digit. For the example, 63 + 2 = 65, 65 % 11 = 10, giving 1, so both
                // digits match.
                for (int i = 0; i < 9; i++)
                {
                    rest += int.Parse(digits[i].ToString()) * (11 - i);
                }

                rest += 2 * sum;
                rest = 11 - (rest % 11);
                if (rest >= 10)
                    rest = 0;

                if (int.Parse(digits[9].ToString()) == sum &&
                       int.Parse(digits[10].ToString()) == rest)
                {
                    return true;
                }
                return false;
            }
            else
            {
                // CNPJ weights: the first check digit uses entries 1 to 12 (5 down to 2, then 9
                // down to 2), the second uses all thirteen.
                int[] multiplicador = new int[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
                int soma = 0;

                if (digits.Length < 14)
                    return false;

                // digits[i] is read before multiplicador[++i] advances i, so digit i is paired
                // with weight i + 1 and that increment is the loop's only step. For
                // 11.222.333/0001-81 the sum is 102, 102 % 11 = 3, giving 8.
                for (int i = 0; i < 12;)
                {
                    soma += int.Parse(digits[i].ToString()) *
                                            multiplicador[++i];
                }

                soma = 11 - (soma % 11);

                if (soma >= 10)
                    soma = 0;

                if (int.Parse(digits[12].ToString()) != soma)
                    return false;

                soma = 0;
                // The second check digit includes the first one (digit 12) with weight 2; for the
                // example the sum is 120, 120 % 11 = 10, giving 1.
                for (int i = 0; i < 13; i++)
                {
                    soma += int.Parse(digits[i].ToString()) *
                                                    multiplicador[i];
                }

                soma = 11 - (soma % 11);
                if (soma >= 10)
                    soma = 0;

                if (int.Parse(digits[13].ToString()) != soma)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Only the tax number and a non-empty name decide whether the record may be saved; no
        /// other field is checked here.
        /// </summary>
        public bool ValidateAllFields()
        {
            return ValidateCPF() && !tbName.Text.Equals("");
        }
        #endregion

        #region Fields Leaving
        /// <summary>
        /// CTextBox is tested before TextBox, so a CTextBox sender takes the first branch even if
        /// it would also match the later test. Each branch copies its whole group of fields, not
        /// only the sender's, and values are stored before any format check, so a warning does not
        /// keep them out of the record.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            if (sender is CTextBox)
            {
                #region Actions for CTextBox

                currentClient.Number = tbNumber.Text;
                currentClient.Phone = tbPhone.Text;
                currentClient.PhoneDDD = tbPhoneDDD.Text;
                currentClient.Cell = tbCell.Text;
                currentClient.CellDDD = tbCellDDD.Text;
                currentClient.CEP = tbCEP.Text;
                currentClient.InstallDate = tbInstallDate.Text;

                // Day 01 to 31, month 01 to 12 and a two-digit year, each checked on its own:
                // 05/11/19 passes, 5/11/19 and 32/01/19 do not. An empty box gives no warning.
                Regex validInstallDate = new Regex(@"^((0[1-9])|([1-2][0-9])|(3[0-1]))[/]((0[1-9])|(1[0-2]))[/][0-9]{2}$");

                if (sender == tbInstallDate && !validInstallDate.IsMatch(tbInstallDate.Text) && !tbInstallDate.Text.Equals(""))
                {
                    MessageBox.Show(Strings.InstallDateMismatch);
                }
                #endregion
            }
            else if (sender is ComboBox)
            {
                #region Actions for ComboBox
                // Both combo boxes are copied whichever one lost focus.
                currentClient.Version = cbVersion.Text;

                currentClient.State = cbState.Text;
                #endregion
            }
            else if (sender is TextBox)
            {
                #region Actions for TextBox
                currentClient.Name = tbName.Text;
                currentClient.Address = tbAddress.Text;
                currentClient.AddressCompl = tbAddressCompl.Text;
                currentClient.City = tbCity.Text;
                currentClient.EMail = tbEMail.Text;

                Regex validEMail = new Regex(@".*[@].*[.].*");

                if (sender == tbEMail && !validEMail.IsMatch(tbEMail.Text) && !tbEMail.Text.Equals(""))
                {
                    MessageBox.Show(Strings.EmailMismatch);
                }
                #endregion
            }

            OnClientSave(currentClient);
        }
        #endregion

        #region CPF Leaving

        /// <summary>
        /// An invalid or empty tax number shows the CPF or CNPJ error, depending on the radio
        /// button, and clears the box; clearing a non-empty box raises tbCPF_TextChanged, which
        /// calls OnClientSave before the call below.
        /// </summary>
        private void tbCPF_Leave(object sender, EventArgs e)
        {
            if (ValidateCPF())
            {
                currentClient.IsCPF = rbCPF.Checked;
                currentClient.CPF = tbCPF.Text;
            }
            else
            {
                if (rbCPF.Checked)
                {
                    MessageBox.Show(Strings.CPFException);
                }
                else
                {
                    MessageBox.Show(Strings.CNPJException);
                }
                tbCPF.Clear();
            }
            OnClientSave(currentClient);
        }

        /// <summary>
        /// Detaches the loaded client's Update from ClientSave and forgets the client; removing a
        /// handler that was never added leaves a delegate unchanged, so this also works for clients
        /// loaded without disableCPFCNPJ.
        /// </summary>
        public void Unload()
        {
            if (currentClient != null)
            {
                if (ClientSave != null)
                    this.ClientSave -= currentClient.Update;
                currentClient = null;
            }
        }

        #endregion

        #endregion

        #region Public fields

        /// <summary>
        /// currentClient is set first so the TextChanged handlers fired while filling the boxes
        /// already see the client. The radio buttons are set before tbCPF because rb_CheckedChanged
        /// clears tbCPF on a type switch, which would otherwise wipe the loaded number.
        /// </summary>
        public void LoadClient(Data.Elements.Client client, bool disableCPFCNPJ)
        {
            currentClient = client;
            if (client.IsCPF)
            {
                rbCNPJ.Checked = false;
                rbCPF.Checked = true;
            }
            else
            {
                rbCPF.Checked = false;
                rbCNPJ.Checked = true;
            }
            tbName.Text = client.Name;
            tbCPF.Text = client.CPF;
            tbAddress.Text = client.Address;
            tbAddressCompl.Text = client.AddressCompl;
            tbNumber.Text = client.Number;
            tbPhone.Text = client.Phone;
            tbPhoneDDD.Text = client.PhoneDDD;
            tbCell.Text = client.Cell;
            tbCellDDD.Text = client.CellDDD;
            tbCEP.Text = client.CEP;
            tbCity.Text = client.City;
            cbState.Text = client.State;
            tbInstallDate.Text = client.InstallDate;
            tbEMail.Text = client.EMail;
            // Only a version already in the list is selected; otherwise the previous selection
            // stays.
            if (cbVersion.Items.Contains(client.Version))
                cbVersion.Text = client.Version;
            // With disableCPFCNPJ the person type, tax number and version cannot be edited.
            rbCNPJ.Enabled = rbCPF.Enabled = tbCPF.Enabled =
                cbVersion.Enabled = !disableCPFCNPJ;

            if (disableCPFCNPJ)
            {
                // Subscribed after the fields are filled, so the OnClientSave calls raised while
                // filling do not reach the Update added here.
                ClientSave += client.Update;
            }

            // The save button starts enabled only when the loaded data already validates;
            // OnClientSave checks it again after every change.
            ibSave.Enabled = ValidateAllFields();
        }

        private void ibSave_Click(object sender, EventArgs e)
        {
            // An empty name or an invalid tax number is never stored.
            if (!ValidateAllFields())
                return;
            // Every field is copied again so the record matches the form regardless of which Leave
            // handlers have run.
            currentClient.Name = tbName.Text;
            currentClient.IsCPF = rbCPF.Checked;
            currentClient.CPF = tbCPF.Text;
            currentClient.Address = tbAddress.Text;
            currentClient.AddressCompl = tbAddressCompl.Text;
            currentClient.Number = tbNumber.Text;
            currentClient.Phone = tbPhone.Text;
            currentClient.PhoneDDD = tbPhoneDDD.Text;
            currentClient.Cell = tbCell.Text;
            currentClient.CellDDD = tbCellDDD.Text;
            currentClient.CEP = tbCEP.Text;
            currentClient.City = tbCity.Text;
            currentClient.State = cbState.Text;
            currentClient.InstallDate = tbInstallDate.Text;
            currentClient.EMail = tbEMail.Text;
            currentClient.Version = cbVersion.Text;
            MessageBox.Show(Strings.ClientSaved);

            OnClientSave(currentClient);
        }


        /// <summary>
        /// Enables the save button only while every field validates, then raises ClientSave if
        /// anything is subscribed.
        /// </summary>
        public void OnClientSave(BaseElement element)
        {
            ibSave.Enabled = ValidateAllFields();
            if (ClientSave != null)
            {
                ClientSave(element);
            }
        }
        #endregion

        #region Radio Buttons

        /// <summary>
        /// Both radio buttons raise CheckedChanged on a switch, so this runs twice; comparing the
        /// label with the expected text makes the label change and the clear happen once, and
        /// re-checking the same type keeps the typed number. Clearing makes the user retype under
        /// the new mask and raises tbCPF_TextChanged.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCPF.Checked)
            {
                if (!labelCPF.Text.Equals(Strings.CPF))
                {
                    labelCPF.Text = Strings.CPF;
                    tbCPF.Text = "";
                }
            }
            else if (rbCNPJ.Checked)
            {
                if (!labelCPF.Text.Equals(Strings.CNPJ))
                {
                    labelCPF.Text = Strings.CNPJ;
                    tbCPF.Text = "";
                }
            }
        }

        #endregion
    }
}
