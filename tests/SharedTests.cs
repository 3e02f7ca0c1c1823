using UnityEngine;
using Xunit;

public class SharedTests
{
    [Fact]
    public void NavigationShowsOneScreenAndAWaitingForwardMovesOnce()
    {
        GameObject root = Scene.Root();
        var nav = Shared.Nav(root, 3);
        root.SetActive(true);
        Assert.Equal(0, nav.Screen());
        for (int i = 0; i < 29; i++) { nav.Forward(0.5f); PlayerLoop.Frame(); }
        Assert.Equal(0, nav.Screen());
        Scene.Run(0.2f);
        Assert.Equal(1, nav.Screen());
        Assert.False(nav._gameElements[0].activeSelf);
        nav.Forward();
        nav.Forward();
        Assert.Equal(2, nav.Screen());
        nav.GoToElement(0);
        Assert.Equal(0, nav.Screen());
        Assert.False(nav._gameElements[2].activeSelf);
    }
}
