/*
 * Keeps the settings of setup.xml in public fields. Load reads the file from the folder in Path
 * and copies each setting's text into its field, and Save writes the fields back into the same
 * document and saves it. Both go through Element, which finds or adds the setting's element under
 * the root. Load must run before Save, because the document is only created in Load.
 */
using System.Xml;


namespace PQM_Tool
{
    class XmlWrapper
    {
        //folder of setup.xml, ending in a separator
        public string Path;

        //settings of the FSM Monitor, one element each under <setup>
        public string dev_id, ip_addr, netmask, dns1_addr, dns2_addr, gatew_addr, wiring,
            v_prim_fs_3ph, v_sec_fs_3ph, vnom_3ph, threshold_high, threshold_low, threshold_very,
            rse_algo, rtc_corr, digital_input;
        public int pre_in_cycles, post_in_cycles, pre_out_cycles, post_out_cycles;

        private XmlDocument _document;

        /// <summary>
        /// Only stores the folder; nothing is read until Load.
        /// </summary>
        public XmlWrapper(string path)
        {
            Path = path;
        }

        public void Load()
        {
            _document = new XmlDocument();
            _document.Load(Path + "setup.xml");

            // Reading a missing setting adds an empty element to the in-memory document, so the
            // field gets "" and a later Save writes that element to the file.
            dev_id = Element("dev_id").InnerText;
            ip_addr = Element("ip_addr").InnerText;
            netmask = Element("netmask").InnerText;
            dns1_addr = Element("dns1_addr").InnerText;
            dns2_addr = Element("dns2_addr").InnerText;
            gatew_addr = Element("gatew_addr").InnerText;
            wiring = Element("wiring").InnerText;
            v_prim_fs_3ph = Element("v_prim_fs_3ph").InnerText;
            v_sec_fs_3ph = Element("v_sec_fs_3ph").InnerText;
            vnom_3ph = Element("vnom_3ph").InnerText;
            threshold_high = Element("threshold_high").InnerText;
            threshold_low = Element("threshold_low").InnerText;
            threshold_very = Element("threshold_very").InnerText;
            rse_algo = Element("rse_algo").InnerText;
            rtc_corr = Element("rtc_corr").InnerText;
            digital_input = Element("digital_input").InnerText;
            // TryParse leaves the field at 0 when the text is not a number, for example when the
            // element is empty.
            int.TryParse(Element("pre_in_cycles").InnerText, out pre_in_cycles);
            int.TryParse(Element("post_in_cycles").InnerText, out post_in_cycles);
            int.TryParse(Element("pre_out_cycles").InnerText, out pre_out_cycles);
            int.TryParse(Element("post_out_cycles").InnerText, out post_out_cycles);
        }

        public void Save()
        {
            //the fields go back into the loaded document, so the elements not known here stay as they are
            Element("dev_id").InnerText = dev_id;
            Element("ip_addr").InnerText = ip_addr;
            Element("netmask").InnerText = netmask;
            Element("dns1_addr").InnerText = dns1_addr;
            Element("dns2_addr").InnerText = dns2_addr;
            Element("gatew_addr").InnerText = gatew_addr;
            Element("wiring").InnerText = wiring;
            Element("v_prim_fs_3ph").InnerText = v_prim_fs_3ph;
            Element("v_sec_fs_3ph").InnerText = v_sec_fs_3ph;
            Element("vnom_3ph").InnerText = vnom_3ph;
            Element("threshold_high").InnerText = threshold_high;
            Element("threshold_low").InnerText = threshold_low;
            Element("threshold_very").InnerText = threshold_very;
            Element("rse_algo").InnerText = rse_algo;
            Element("rtc_corr").InnerText = rtc_corr;
            Element("digital_input").InnerText = digital_input;
            Element("pre_in_cycles").InnerText = pre_in_cycles.ToString();
            Element("post_in_cycles").InnerText = post_in_cycles.ToString();
            Element("pre_out_cycles").InnerText = pre_out_cycles.ToString();
            Element("post_out_cycles").InnerText = post_out_cycles.ToString();
            // Overwrites setup.xml in the folder it was loaded from.
            _document.Save(Path + "setup.xml");
        }

        /// <summary>
        /// DocumentElement[name] returns the root's first child element with that name, so with
        /// duplicates only the first is read and written.
        /// </summary>
        private XmlElement Element(string name)
        {
            //the setting's element, added when the file has none
            XmlElement element = _document.DocumentElement[name];
            if (element == null)
            {
                // New elements are added last under the root.
                element = (XmlElement)_document.DocumentElement.AppendChild(_document.CreateElement(name));
            }
            return element;
        }
    }
}
