using System;
using System.Windows.Forms;
using BASICINFOLib;
using BasicInfoAxLib;
using PCDIAGLib;

static class Program
{
    static void Main()
    {
        // On Windows the installed controls serve these CLSIDs; here the stand-ins do.
        if (Environment.OSVersion.Platform == PlatformID.Unix)
            Stubs.StandIns.Register();

        BasicInfo basicInfo = new BasicInfo();
        basicInfo.ShowLog();
        basicInfo.SaveFile();
        basicInfo.DevMgmtMsc();
        basicInfo.HtmlHelp();
        basicInfo.AboutBox();

        PCDiag pcDiag = new PCDiag();
        pcDiag.AllCheckON();
        pcDiag.Diagnosis();
        pcDiag.AllCheckOFF();
        pcDiag.ShowLog();
        pcDiag.SaveFile();
        pcDiag.DevMgmtMsc();
        pcDiag.HtmlHelp();
        pcDiag.AboutBox();

        using (BasicInfoAxControl control = new BasicInfoAxControl())
        {
            // The cast takes the first child as an AxHost, so a control with no children would
            // throw here.
            AxHost hosted = (AxHost)control.Controls[0];
            Console.WriteLine("{0}: {1}, OcxState restored: {2}", hosted.Name, hosted.GetType(), hosted.OcxState != null);
        }
    }
}
