/*
 * Holds one scheduled notification's delay in seconds, ticker, title and body text, and vibration
 * flag; the constructor copies each argument unchanged.
 */
using UnityEngine;

public class NotificationParams
{
	public int _delayInSeconds;
	public string _tickerText;
	public string _contentTitle;
	public string _contentText;
	public bool _vibration;
	
	public NotificationParams(int delayInSeconds, string tickerText, string contentTitle, string contentText, bool vibration)
	{
		_delayInSeconds = delayInSeconds;
		_tickerText = tickerText;
		_contentTitle = contentTitle;
		_contentText = contentText;
		_vibration = vibration;
	}
}
