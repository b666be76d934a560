/*
 * Checks SZCA.CA through ICAInterface with xUnit, using the stub viewer and the stub USB key.
 * Panel and document tests build an instance through Init, while the LO tests do not. Tests read
 * seals.pdf and usbkey.pfx from the working directory. The LO tests choose the stub key through
 * the process-wide SZCA_USBKEY variable.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using AxSZPdfReaderLib;
using ICA;
using SZCA;
using Xunit;

// Windows Forms under Mono dislikes forms made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CATests
{
    static ICAInterface Init()
    {
        ICAInterface ca = new CA();
        ca.Init();
        return ca;
    }

    [Fact]
    public void IconIsReadFromItsResource()
    {
        Assert.Equal(16, new CA().Icon.Width);
    }

    [Fact]
    public void PanelHoldsTheViewerAfterInit()
    {
        ICAInterface ca = Init();
        Assert.IsType<AxSZPdfReader>(Assert.Single(ca.Panel.Controls));
    }

    [Fact]
    public void LoadDocOpensOnlyAPdf()
    {
        ICAInterface ca = Init();
        // GetTempFileName makes an empty file, and text that is not a PDF makes opening it fail,
        // so LoadDoc must return false.
        string notPdf = Path.GetTempFileName();
        File.WriteAllText(notPdf, "not a pdf");
        Assert.False(ca.LoadDoc("missing.pdf"));
        Assert.False(ca.LoadDoc(notPdf));
        Assert.True(ca.LoadDoc("seals.pdf"));
    }

    [Fact]
    public void GetSealCountCountsSignatureFields()
    {
        ICAInterface ca = Init();
        ca.LoadDoc("seals.pdf");
        // seals.pdf is expected to hold two signature fields.
        Assert.Equal(2, ca.GetSealCount());
    }

    [Fact]
    public void SaveWritesADocumentThatLoadsAgain()
    {
        ICAInterface ca = Init();
        string saved = Path.GetTempFileName();
        ca.LoadDoc("seals.pdf");
        Assert.True(ca.Save(saved));
        // A fresh instance, so the count of 2 can only come from the saved bytes.
        ICAInterface again = Init();
        Assert.True(again.LoadDoc(saved));
        Assert.Equal(2, again.GetSealCount());
    }

    [Fact]
    public void LO_InitWithoutKeyThrowsAndSignThenFails()
    {
        ICAInterface ca = new CA();
        Environment.SetEnvironmentVariable("SZCA_USBKEY", "usbkey.pfx");
        ca.LO_Init();
        // Clearing the variable after a good init shows that a failed re-init leaves no key to
        // sign with.
        Environment.SetEnvironmentVariable("SZCA_USBKEY", null);
        Assert.StartsWith("无法获取证书", Assert.Throws<Exception>(() => ca.LO_Init()).Message);
        Assert.Equal("用户取消，签名出错", Assert.Throws<Exception>(() => ca.LO_Sign("data")).Message);
    }

    [Fact]
    public void LO_SignVerifiesWithTheKeysCertificate()
    {
        ICAInterface ca = new CA();
        Environment.SetEnvironmentVariable("SZCA_USBKEY", "usbkey.pfx");
        ca.LO_Init();
        byte[] cert = Convert.FromBase64String(ca.LO_GetCertData());
        // The stub opens the same file with an empty password, so the DER bytes must match
        // exactly.
        Assert.Equal(new X509Certificate2("usbkey.pfx", "").RawData, cert);
        byte[] sign = Convert.FromBase64String(ca.LO_Sign("签名数据"));
        Assert.True(new X509Certificate2(cert).GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes("签名数据"), sign, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
    }
}
