/*
 * Checks that BasicInfoAxControl holds a single AxBasicInfo child named axBasicInfo1 with a saved
 * OcxState, and that disposing the parent disposes that child.
 */
using System.Windows.Forms;
using AxBASICINFOLib;
using BasicInfoAxLib;
using Xunit;

public class BasicInfoAxControlTests
{
    [Fact]
    public void HostsTheControlWithItsSavedStateAndDisposesIt()
    {
        BasicInfoAxControl control = new BasicInfoAxControl();
        AxBasicInfo hosted = Assert.IsType<AxBasicInfo>(Assert.Single(control.Controls));
        Assert.Equal("axBasicInfo1", hosted.Name);
        Assert.NotNull(hosted.OcxState);

        control.Dispose();
        Assert.True(hosted.IsDisposed);
    }
}
