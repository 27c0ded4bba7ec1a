/*
 * Extension that animates a TimePicker's text color toward a target color and reports completion
 * through a task. TextColorTo builds one parent Animation with four child animations, and each
 * child covers the full 0 to 1 interval and moves one channel (red, green, blue or alpha) from its
 * current value to the target. Committing the parent under the handle "TextColorTo" runs the four
 * children together, and the finished callback resolves the task with true.
 */
#nullable disable
using CommunityToolkit.Maui.Core.Extensions;

namespace Microsoft.Maui.Controls;

public static class ColorAnimationExtensions_TimePicker
{
	public static Task<bool> TextColorTo(this TimePicker element, Color color, uint rate = 16, uint length = 250, global::Microsoft.Maui.Easing easing = null)
	{
		ArgumentNullException.ThrowIfNull(element, "element");
		ArgumentNullException.ThrowIfNull(color, "color");
		// A null text color is replaced with transparent so that the channel helpers have start
		// values to read.
		if (element.TextColor == null)
		{
			element.TextColor = Colors.Transparent;
		}
		TaskCompletionSource<bool> animationCompletionSource = new TaskCompletionSource<bool>();
		try
		{
			new Animation().Add(0.0, 1.0, TextColorToRedAnimation(element, color.Red)).Add(0.0, 1.0, TextColorToGreenAnimation(element, color.Green))
				.Add(0.0, 1.0, TextColorToBlueAnimation(element, color.Blue))
				.Add(0.0, 1.0, TextColorToAlphaAnimation(element, color.Alpha))
				.Commit(element, "TextColorTo", rate, length, easing, delegate
				{
					animationCompletionSource.SetResult(result: true);
				});
			return animationCompletionSource.Task;
		}
		catch (ArgumentException)
		{
			// If building or committing the animation throws ArgumentException, the caller gets a
			// task already resolved to false instead of an exception.
			animationCompletionSource.SetResult(result: false);
			return animationCompletionSource.Task;
		}
	}

	/// <summary>
	/// Each channel helper reads its start value when it is called. Its callback rewrites only that
	/// channel and keeps the other three as the sibling animations last set them.
	/// </summary>
	internal static Animation TextColorToRedAnimation(TimePicker element, float targetRed)
	{
		return new Animation(delegate(double v)
		{
			element.TextColor = element.TextColor.WithRed(v);
		}, element.TextColor.Red, targetRed);
	}

	internal static Animation TextColorToGreenAnimation(TimePicker element, float targetGreen)
	{
		return new Animation(delegate(double v)
		{
			element.TextColor = element.TextColor.WithGreen(v);
		}, element.TextColor.Green, targetGreen);
	}

	internal static Animation TextColorToBlueAnimation(TimePicker element, float targetBlue)
	{
		return new Animation(delegate(double v)
		{
			element.TextColor = element.TextColor.WithBlue(v);
		}, element.TextColor.Blue, targetBlue);
	}

	internal static Animation TextColorToAlphaAnimation(TimePicker element, float targetAlpha)
	{
		return new Animation(delegate(double v)
		{
			element.TextColor = element.TextColor.WithAlpha((float)v);
		}, element.TextColor.Alpha, targetAlpha);
	}
}
