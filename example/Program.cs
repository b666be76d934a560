// Does the host program's part: loads the plug-in through ICA.ICAInterface, shows its panel and,
// given <pdf> <save-as> <text to sign>, runs its jobs and prints what they return.
using System;
using System.Windows.Forms;

static class Program
{
    static void Print(string name, Func<object> job)
    {
        try
        {
            Console.WriteLine(name + ": " + job());
        }
        catch (Exception e)
        {
            Console.WriteLine(name + ": " + e.Message);
        }
    }

    [STAThread]
    static void Main(string[] args)
    {
        ICA.ICAInterface ca = new SZCA.CA();
        Console.WriteLine(ca.Name + " " + ca.Id + " " + ca.Version + " " + ca.Extension + " icon " + ca.Icon.Size);
        ca.Init();
        Form window = new Form { Text = ca.Name, Width = 800, Height = 600 };
        window.Controls.Add(ca.Panel);
        if (args.Length == 3)
        {
            Print("LoadDoc", () => ca.LoadDoc(args[0]));
            Print("GetSealCount", () => ca.GetSealCount());
            Print("Save", () => ca.Save(args[1]));
            if (ca.SupportLO)
            {
                Print("LO_Init", () => { ca.LO_Init(); return "ok"; });
                Print("LO_Sign", () => ca.LO_Sign(args[2]));
                Print("LO_GetCertData", () => ca.LO_GetCertData());
            }
        }
        Application.Run(window);
    }
}
