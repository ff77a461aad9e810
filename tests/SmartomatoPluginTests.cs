/*
 * Checks what the plug-in does to the host when created and when disposed. xUnit builds a new
 * class instance for each test, so each test's own StandInHost points PluginContext at itself
 * before the plug-in is built.
 */
using System;
using System.IO;
using LormeDor.Front.LorvoVik;
using Resto.Front.Api;
using Xunit;

public class SmartomatoPluginTests
{
    private readonly StandInHost host = new StandInHost(TextWriter.Null);

    [Fact]
    public void LoadingPostsTheNotificationAndAddsTheMenuButton()
    {
        using (new SmartomatoPlugin())
        {
            Assert.Equal(("Smartomato Plugin запущен", "Smartomato Plugin", TimeSpan.FromSeconds(30)), Assert.Single(host.Notifications));
            Assert.Equal("Смартомато", Assert.Single(host.PluginsMenu).Caption);
        }
    }

    [Fact]
    public void DisposeTakesTheButtonOffTheMenu()
    {
        new SmartomatoPlugin().Dispose();

        Assert.Empty(host.PluginsMenu);
    }
}
