using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using BASICINFOLib;
using PCDIAGLib;
using Stubs;
using Xunit;

public class ComTests
{
    public ComTests()
    {
        StandIns.Register();
        // Calls is static and shared by all tests, so without this each ordered comparison would
        // also see calls left by earlier tests.
        StandIns.Calls.Clear();
    }

    [Fact]
    public void BasicInfoCallsReachTheControlInOrder()
    {
        BasicInfo basicInfo = new BasicInfo();
        basicInfo.ShowLog();
        basicInfo.SaveFile();
        basicInfo.DevMgmtMsc();
        basicInfo.HtmlHelp();
        basicInfo.AboutBox();

        Assert.Equal(new[] { "BasicInfo.ShowLog", "BasicInfo.SaveFile", "BasicInfo.DevMgmtMsc", "BasicInfo.HtmlHelp", "BasicInfo.AboutBox" }, StandIns.Calls);
    }

    [Fact]
    public void PCDiagCallsReachTheControlInOrder()
    {
        PCDiag pcDiag = new PCDiag();
        pcDiag.AllCheckON();
        pcDiag.Diagnosis();
        pcDiag.AllCheckOFF();
        pcDiag.ShowLog();
        pcDiag.SaveFile();
        pcDiag.DevMgmtMsc();
        pcDiag.HtmlHelp();
        pcDiag.AboutBox();

        Assert.Equal(new[] { "PCDiag.AllCheckON", "PCDiag.Diagnosis", "PCDiag.AllCheckOFF", "PCDiag.ShowLog", "PCDiag.SaveFile", "PCDiag.DevMgmtMsc", "PCDiag.HtmlHelp", "PCDiag.AboutBox" }, StandIns.Calls);
    }

    [Theory]
    [InlineData(typeof(BasicInfoClass), typeof(_DBasicInfo))]
    [InlineData(typeof(PCDiagClass), typeof(_DPCDiag))]
    public void ClassDispIdsMatchTheInterface(Type comClass, Type dispatchInterface)
    {
        // In the BasicInfo case, the DispId of ShowLog on _DBasicInfo must equal the one on
        // BasicInfoClass.ShowLog. GetMethod looks up by name alone, so an overloaded name would
        // throw AmbiguousMatchException.
        foreach (MethodInfo method in dispatchInterface.GetMethods())
            Assert.Equal(method.GetCustomAttribute<DispIdAttribute>().Value, comClass.GetMethod(method.Name).GetCustomAttribute<DispIdAttribute>().Value);
    }

    [Fact]
    public void AFailingControlRaisesNothingInTheCaller()
    {
        StandIns.Register(typeof(BasicInfoClass), typeof(FailingControl));
        StandIns.Register(typeof(PCDiagClass), typeof(FailingControl));
        BasicInfo basicInfo = new BasicInfo();
        PCDiag pcDiag = new PCDiag();

        basicInfo.ShowLog();
        pcDiag.Diagnosis();

        // A count of 2 shows that both calls reached FailingControl and threw there. The test
        // passes only if neither COMException surfaced at the call sites above.
        Assert.Equal(2, FailingControl.Failures);
    }

    public class FailingControl : _DBasicInfo, _DPCDiag
    {
        public static int Failures;

        public void ShowLog() { Fail(); }
        public void SaveFile() { Fail(); }
        public void DevMgmtMsc() { Fail(); }
        public void HtmlHelp() { Fail(); }
        public void AboutBox() { Fail(); }
        public void Diagnosis() { Fail(); }
        public void AllCheckON() { Fail(); }
        public void AllCheckOFF() { Fail(); }

        static void Fail()
        {
            Failures++;
            throw new COMException("The control failed.", unchecked((int)0x80004005));
        }
    }
}
