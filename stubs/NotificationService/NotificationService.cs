// Stand-in for the Android local-notification plug-in (class NotificationService): a device, not rebuilt.
// Compiled with the game, since NotificationParams is the game's own. When the service starts, the queued
// notifications go to the "device": a list, each with the time it falls due, and a line on standard output.
using System.Collections.Generic;
using UnityEngine;

public class NotificationService
{
	public class Delivered
	{
		public float due;
		public NotificationParams notification;
	}

	/// <summary>Host side: what the device holds; a test clears it.</summary>
	public static readonly List<Delivered> device = new List<Delivered>();

	readonly List<NotificationParams> queued = new List<NotificationParams>();

	public void InitAndroid()
	{
	}

	public void CreateNotificationEvent(NotificationParams notificationParams) { queued.Add(notificationParams); }

	public void StartNotificationService()
	{
		foreach (NotificationParams n in queued)
		{
			device.Add(new Delivered { due = Time.realtimeSinceStartup + n._delayInSeconds, notification = n });
			System.Console.WriteLine("Notification: " + n._contentTitle + " - " + n._contentText);
		}
		queued.Clear();
	}
}
