using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BI.View.WinForms;

	///<summary>
	///	Provides animation sequences for UI transitions and visual effects.
	///</summary>
	///<remarks>
	///	Uses Win32 AnimateWindow API for smooth animations.
	///</remarks>
	public static class AnimationController
	{
		///<summary>Animation direction options for window show/hide transitions.</summary>
		public enum Direction
		{
			///<summary>Animate towards left direction.</summary>
			Left = 0,
			///<summary>Animate towards right direction.</summary>
			Right = 180
		}

		///<summary>Animation effect types available for window transitions.</summary>
		public enum Effect
		{
			///<summary>Roll animation effect.</summary>
			Roll,
			///<summary>Slide animation effect.</summary>
			Slide,
			///<summary>Center-based animation effect.</summary>
			Center,
			///<summary>Blend/fade animation effect.</summary>
			Blend
		}


		///<summary>Directional mapping for animation flags, indexed by angle / 45.</summary>
		private static readonly int[] Dirmap = new int[] {1,
										 5,
										 4,
										 6,
										 2,
										10,
										 8,
										 9
										};

		///<summary>Effect mapping for animation flags based on effect enum values.</summary>
		private static readonly int[] Effmap = new int[] {0,		// Roll   AW_ROLL	0x00000000
										 262144,	// Slide  AW_SLIDE	0x00040000
										 16,		// Center AW_CENTER	0x00000010
										 524288		// Blend  AW_BLEND	0x00080000
										};

		///<summary>
		///	Win32 API function to animate window transitions with specified direction and effect.
		///</summary>
		[DllImport("user32.dll")]
		private static extern bool AnimateWindow(IntPtr handle, int msec, int flags);

		/// <summary>
		/// Animate a control
		/// </summary>
		///<param name="ctl">The control to animate.</param>
		/// <param name="effect">The effect to use.</param>
		/// <param name="msec">The time in msec to animate.</param>
		/// <param name="direction">The direction to animate the hidden control.
		/// Irrelevant if already visible.</param>
		public static void Animate(Control ctl, Effect effect, int msec, Direction direction)
		{
			int flags;					// Flags
			int dir;					// Direction as int

			// Effect is used as an index, so a value outside Roll to Blend throws
			// IndexOutOfRangeException.
			flags = Effmap[(int)effect];
			dir = (int)direction;
			if (ctl.Visible)
			{
				flags |= 0x00010000;	// AW_HIDE (Hide)
				// When hiding animation direction is opposite of normal
				dir += 180;
			}
			else
			{
				if (ctl.TopLevelControl == ctl)
					// Top level controls need to be activated
					flags |= 0x00020000;	// AW_ACTIVATE (Activate)

				else if (effect == Effect.Blend)
					// AnimateWindow won't work on child controls with AW_BLEND
					throw new ArgumentException("Effect can not have value Blend.", nameof(effect));
			}

			// Example: Left on a visible control gives 0 + 180 = 180, index 4; Right on a visible
			// control gives 360 % 360 = 0, index 0. The modulo keeps the index within the eight
			// entries.
			flags |= Dirmap[(int)(dir % 360) / 45];

			// On failure Visible is left unchanged, so the control keeps its current state.
			if (!AnimateWindow(ctl.Handle, msec, flags))
				throw new ArgumentException("Animation failed.");

			// AnimateWindow shows or hides the window itself; flipping Visible afterwards keeps
			// the WinForms state in step with it.
			ctl.Visible = !ctl.Visible;
		}
	}
