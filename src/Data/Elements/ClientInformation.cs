/*
 * Holds a client's personal and address record as a set of text fields, and moves it between user
 * input, an XML document and event subscribers. UpdateClient takes form values and rejects bad CPF
 * or phone text with exceptions. Load and Save read and write the same fixed set of child element
 * names under a ClientInformation element, so the two must change together. The constructor
 * creates every field, so none is null before Load or UpdateClient runs.
 */
using System;
using System.Xml;

using HomeAlarm.DataTypes;
using HomeAlarm.Exceptions;

namespace HomeAlarm.Data.Elements
{
    class ClientInformation : BaseElement
    {
        #region Properties

        public ASCIIField Name;
        public ASCIIField CPF;
        public ASCIIField Address;
        public ASCIIField Number;
        /// <summary>
        /// AddressCompl is stored in XML under the element name Address2, not under its own name.
        /// </summary>
        public ASCIIField AddressCompl;
        public ASCIIField Phone;
        public ASCIIField PhoneDDD;
        public ASCIIField Cell;
        public ASCIIField CellDDD;
        public ASCIIField CEP;
        public ASCIIField City;
        public ASCIIField State;
        public ASCIIField InstallDate;
        public ASCIIField EMail;
        public ASCIIField Version;

        #endregion

        /// <summary>
        /// Kept outside the ASCIIField set. Save writes it through bool.ToString as True or False,
        /// and Load reads it back with bool.TryParse, which accepts either letter case.
        /// </summary>
        public bool IsCPF = true;

        public ClientInformation()
        {
            Name = new ASCIIField("", "^.*$", 0);
            CPF = new ASCIIField("", "^.*$", 0);
            Phone = new ASCIIField("", "^.*$", 0);
            Address = new ASCIIField("", "^.*$", 0);
            // Number is the only field whose pattern limits content: digits only, and an empty
            // string also matches. Every other field accepts any text.
            Number = new ASCIIField("", "^[0-9]*$", 0);
            AddressCompl = new ASCIIField("", "^.*$", 0);
            PhoneDDD = new ASCIIField("", "^.*$", 0);
            Cell = new ASCIIField("", "^.*$", 0);
            CellDDD = new ASCIIField("", "^.*$", 0);
            CEP = new ASCIIField("", "^.*$", 0);
            City = new ASCIIField("", "^.*$", 0);
            State = new ASCIIField("", "^.*$", 0);
            InstallDate = new ASCIIField("", "^.*$", 0);
            EMail = new ASCIIField("", "^.*$", 0);
            // Version is the only field that starts non-empty; Load overwrites it when a Version
            // element is present.
            Version = new ASCIIField("HM220RF", "^.*$", 0);
        }
        #region Update Data
        /// <summary>
        /// Both format checks run before any field is written, so a CPF or phone that fails its
        /// pattern leaves the object untouched. If the phone then fails FromString, the CPF has
        /// already been stored. Name and the address fields are written only after both succeed.
        /// </summary>
        public void UpdateClient(string name, string cpf, string phone, string address, string address2, string number)
        {
            if (!this.CPF.ValidateFormat(cpf) || !ValidateCPF(cpf))
                throw new InvalidCPFException();

            if (!this.Phone.ValidateFormat(phone))
                throw new InvalidPhoneException();

            if (!this.CPF.FromString(cpf))
                throw new InvalidCPFException();

            if (!this.Phone.FromString(phone))
                throw new InvalidPhoneException();

            // These results are not checked.
            this.Name.FromString(name);
            this.Address.FromString(address);
            this.AddressCompl.FromString(address2);
            this.Number.FromString(number);
        }

        private bool ValidateCPF(string cpf)
        {
            return true;
        }
        #endregion

        #region Load/Save Data
        /// <summary>
        /// Expects the reader at or inside the ClientInformation start tag. Each Read advances one
        /// node, and the name of the latest non-empty element chooses which field receives the next
        /// text node. The loop stops on the ClientInformation end tag and returns the reader there,
        /// so the caller can go on with sibling elements. Unknown element names are skipped.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool finished = false;
            string section = "";

            // Moves the reader to the content.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element.
                        // A self-closing element produces no EndElement node to clear the section,
                        // so it is not taken as one.
                        if (!reader.IsEmptyElement)
                        {
						    section = reader.Name;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Any end tag clears the section, so text after a closing child is not
                        // assigned; only the closing ClientInformation tag ends the loop.
                        finished = (reader.Name == "ClientInformation");
                        section = "";
                        break;
                    case XmlNodeType.Text:
                        // Each branch hands the raw text to that field's FromString, and the
                        // result is ignored. For IsCPF, text that bool.TryParse cannot read sets
                        // the flag to false.
                        if (section == "Name") this.Name.FromString(reader.Value);
                        else if (section == "CPF") this.CPF.FromString(reader.Value);
                        else if (section == "IsCPF") bool.TryParse(reader.Value, out this.IsCPF);
                        else if (section == "Phone") this.Phone.FromString(reader.Value);
                        else if (section == "Address") this.Address.FromString(reader.Value);
                        else if (section == "Address2") this.AddressCompl.FromString(reader.Value);
                        else if (section == "Number") this.Number.FromString(reader.Value);
                        else if (section == "PhoneDDD") this.PhoneDDD.FromString(reader.Value);
                        else if (section == "Cell") this.Cell.FromString(reader.Value);
                        else if (section == "CellDDD") this.CellDDD.FromString(reader.Value);
                        else if (section == "CEP") this.CEP.FromString(reader.Value);
                        else if (section == "City") this.City.FromString(reader.Value);
                        else if (section == "State") this.State.FromString(reader.Value);
                        else if (section == "InstallDate") this.InstallDate.FromString(reader.Value);
                        else if (section == "EMail") this.EMail.FromString(reader.Value);
                        else if (section == "Version") this.Version.FromString(reader.Value);

                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
                if (finished)
                    break;
            }
            return reader;
        }

        /// <summary>
        /// Writes one ClientInformation element whose children use the same names Load looks for.
        /// The caller owns the surrounding document and gets the same writer back for chaining.
        /// </summary>
        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("ClientInformation");

            writer.WriteElementString("Name", this.Name.ToString());
            writer.WriteElementString("CPF", this.CPF.ToString());
            writer.WriteElementString("IsCPF", this.IsCPF.ToString());
            writer.WriteElementString("Phone", this.Phone.ToString());
            writer.WriteElementString("Address", this.Address.ToString());
            writer.WriteElementString("Address2", this.AddressCompl.ToString());
            writer.WriteElementString("Number", this.Number.ToString());
            writer.WriteElementString("PhoneDDD", this.PhoneDDD.ToString());
            writer.WriteElementString("Cell", this.Cell.ToString());
            writer.WriteElementString("CellDDD", this.CellDDD.ToString());
            writer.WriteElementString("CEP", this.CEP.ToString());
            writer.WriteElementString("City", this.City.ToString());
            writer.WriteElementString("State", this.State.ToString());
            writer.WriteElementString("InstallDate", this.InstallDate.ToString());
            writer.WriteElementString("EMail", this.EMail.ToString());
            writer.WriteElementString("Version", this.Version.ToString());

            writer.WriteEndElement();

            return writer;
        }
        #endregion
        #region Improved Callbacks
        public event EventHandler ClientInformationChanged;
        /// <summary>
        /// Raises ClientInformationChanged with null as the event arguments, so handlers must not
        /// read them; with no subscribers nothing happens.
        /// </summary>
        protected void OnEmitClientInformationChanged()
        {
            if (ClientInformationChanged != null)
                ClientInformationChanged(this, null);
        }
        #endregion
    }
}
