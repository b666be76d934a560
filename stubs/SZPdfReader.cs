// Stand-in for the SZPdfReader ActiveX PDF viewer control, which cannot run without COM. It keeps
// the loaded PDF's bytes and counts its seals as signature fields; it draws no toolbar and no pages.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SZPdfReaderLib;
using UglyToad.PdfPig;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;

namespace SZPdfReaderLib
{
    /// <summary>
    /// A PDF file as the viewer holds it: its bytes, and its seals counted as signature fields.
    /// Throws when the file is missing or is not a PDF.
    /// </summary>
    public class SZPdfDocument
    {
        public byte[] Data { get; }
        public int SealCount { get; }

        public SZPdfDocument(string path)
        {
            Data = File.ReadAllBytes(path);
            using (PdfDocument document = PdfDocument.Open(Data))
            {
                AcroForm form;
                if (document.TryGetForm(out form))
                {
                    SealCount = form.Fields.Count(f => f.FieldType == AcroFieldType.Signature);
                }
            }
        }
    }
}

namespace AxSZPdfReaderLib
{
    /// <summary>
    /// The viewer control. LoadFile and SaveFile return 0 on success and 1 on failure.
    /// </summary>
    public class AxSZPdfReader : Control, ISupportInitialize
    {
        private SZPdfDocument document;

        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public void set_ShowToolBarButton(int button, bool show) { }

        public int LoadFile(string path)
        {
            try
            {
                document = new SZPdfDocument(path);
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        public int GetSealCount()
        {
            return document == null ? 0 : document.SealCount;
        }

        public int SaveFile(string path)
        {
            if (document == null)
            {
                return 1;
            }
            try
            {
                File.WriteAllBytes(path, document.Data);
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }
    }
}
