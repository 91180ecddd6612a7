/*
 * Builds a NotificationController by hand on a reset engine, with a hidden image and a
 * not-followed sprite, then steps 0.02 s frames to check that a car-damage notification shows that
 * sprite, takes 10 cash and hides itself about four seconds later. Parallel test runs are turned
 * off for the assembly, since the tests share the static engine and prefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NotificationTests
{
    [Fact]
    public void ShowNotification_ShowsTheSprite_HidesItFourSecondsLater_AndCarDamageCostsTen()
    {
        Engine.Reset();
        PlayerPrefs.SetInt("Cash", 100);
        NotificationController n = new GameObject("Notifications").AddComponent<NotificationController>();
        n.notification_information = new GameObject("Info").AddComponent<Image>();
        n.notification_information.gameObject.SetActive(false);
        n.trafficSignNotFollowed = new Sprite("not followed");

        // The call goes through the static notification_instance, and the assertions show it is
        // the controller just added.
        NotificationController.notification_instance.showNotification("cardamage");
        Engine.Frame(0.02f);

        Assert.True(n.notification_information.gameObject.activeSelf);
        Assert.Same(n.trafficSignNotFollowed, n.notification_information.sprite);
        Assert.Equal(90, PlayerPrefs.GetInt("Cash"));
        // After 191 frames (3.82 s) the image is still shown. Ten more frames reach 4.02 s, and by
        // then it is hidden.
        for (int i = 0; i < 190; i++)
        {
            Engine.Frame(0.02f);
        }
        Assert.True(n.notification_information.gameObject.activeSelf);
        for (int i = 0; i < 10; i++)
        {
            Engine.Frame(0.02f);
        }
        Assert.False(n.notification_information.gameObject.activeSelf);
    }
}
