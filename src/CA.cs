/*
 * Adapts two ActiveX controls to ICA.ICAInterface: a PDF reader control on FrmSZCA loads and saves
 * documents and counts their seals, and a PKI control on FrmSZCALO signs strings with a
 * certificate from a key store. Init and LO_Init each create their form once and keep it in a
 * field. Init must therefore run before Panel, LoadDoc, GetSealCount or Save, and LO_Init before
 * LO_Sign or LO_GetCertData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SZCA
{
    public class CA : ICA.ICAInterface
    {
        private FrmSZCA frm;
        private FrmSZCALO frmlo;
        #region ICAInterface 成员

        public string Id
        {
            get { return "SZCA"; }
        }

        public string Name
        {
            get { return "深圳CA签章"; }
        }

        public string Extension
        {
            get { return ".pdf"; }
        }

        public Image Icon
        {
            get
            {
                Image image = null;
                Type t = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType;
                System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The resource name is built from the declaring type's namespace, so it resolves
                // to SZCA.ca.bmp, and renaming the namespace breaks the lookup.
                using (System.IO.Stream img = currentAssembly.GetManifestResourceStream(string.Format("{0}.{1}", t.Namespace, "ca.bmp")))
                using (Image source = Image.FromStream(img))
                {
                    // GDI+ needs the source stream to stay open for an image loaded from it, so
                    // the pixels are copied into a new Bitmap that outlives the disposed stream.
                    image = new Bitmap(source);
                }
                return image;
            }
        }

        public string Version
        {
            get { return "20190618"; }
        }

        public void Init()
        {
            // Later calls reuse the existing form, and the two toolbar buttons are hidden again on
            // every call.
            if (frm == null)
            {
                frm = new FrmSZCA();
            }
            frm.szca.set_ShowToolBarButton(1, false); 
            frm.szca.set_ShowToolBarButton(2, false); 
        }

        public System.Windows.Forms.Panel Panel
        {
            get { return frm.panel; }
        }

        public bool LoadDoc(string filePath)
        {
            // The control reports success as 0, and any other code becomes false.
            return (frm.szca.LoadFile(filePath)==0);
   
        }

        public int GetSealCount()
        {
            return frm.szca.GetSealCount();
        }

        public bool Save(string nFilePath)
        {
            return (frm.szca.SaveFile(nFilePath) == 0);
        }

        public Dictionary<string, string> GetSignInfo(int i)
        {
            Dictionary<string, string> dic = new Dictionary<string,string>();
            return dic;
        }

        public string GetSignList()
        {
            return "";
        }

        public bool SupportLO
        {
            get { return true; }
        }

        public void LO_Init()
        {
            if (frmlo == null)
            {
                frmlo = new FrmSZCALO();
            }
            frmlo.szca.AxInit();
            frmlo.szca.AxSetCSP("EnterSafe ePass3003 CSP For SZCA v1.0");
           
            frmlo.szca.AxSetCertFilterStr("SC;SZCA;#;#;#;");
            // Unlike LoadFile and SaveFile, a return of 0 here means failure, so LO_Init throws.
            int ret = frmlo.szca.AxSetKeyStoreP1();
            if (ret == 0)
            {
                throw new Exception("无法获取证书。\n\r尝试解决：\n\r1、请确认深圳CA证书管理工具已经启动\n\r2、请确认是否已经插入USBKEY");
            }

        }

        public string LO_Sign(string data)
        {
            string sign = frmlo.szca.AxSignP1(data);
            // A null or empty signature counts as a cancel or an error and is thrown, so callers
            // never receive an empty string.
            if (string.IsNullOrEmpty(sign))
            {
                throw new Exception("用户取消，签名出错");
            }
            return sign;
        }

        public string LO_GetCertData()
        {
            return frmlo.szca.AxGetCertDataP1();
        }

        public Dictionary<string, string> LO_GetSignInfo()
        {
            Dictionary<string, string> signInfo = new Dictionary<string, string>();
            return signInfo;
        }
        #endregion
    }
}
