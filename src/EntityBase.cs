/*
 * Base for table layout records, holding sixteen object layouts, a set of pointer paths and a
 * keyframe list of day-first dates. Initialize builds the layouts and the list, then registers
 * each layout with LayoutListVTableSignatureSetter under a looked-up value. Last, it fills the Config values.
 * The pointer paths are never created by this class and are left null.
 */
using System.Collections.Generic;

namespace App2
{
	internal abstract partial class EntityBase
	{
		internal ExtendedObjectLayout Config;

		internal ObjectLayout Input;

		internal ObjectLayout Output;

		internal ObjectLayout Left;

		internal ObjectLayout Right;

		internal ObjectLayout Top;

		internal ObjectLayout Bottom;

		internal ObjectLayout Front;

		internal ObjectLayout Back;

		internal ObjectLayout Primary;

		internal ObjectLayout Secondary;

		internal ObjectLayout Ambient;

		internal ObjectLayout Diffuse;

		internal ObjectLayout Specular;

		internal ObjectLayout Emissive;

		internal ObjectLayout Tint;

		internal PointerPath Origin;

		internal PointerPath Target;

		internal PointerPath Normal;

		internal PointerPath Tangent;

		internal PointerPath Binormal;

		internal PointerPath Velocity;

		internal PointerPath Anchor;

		/// <summary>
		/// Points is never created here, unlike Keyframes, so it is null until assigned.
		/// </summary>
		internal List<PointerPath> Points;

		internal PointerPath Pivot;

		internal PointerPath Center;

		internal PointerPath Extent;

		/// <summary>
		/// Starts empty after Initialize; CurrentKeyframe is not set here.
		/// </summary>
		internal List<DayFirstDate> Keyframes;

		internal DayFirstDate CurrentKeyframe;

		private byte flagByte;

		internal uint Revision;

		/// <summary>
		/// Derived records may override this; the base just reads and writes flagByte.
		/// </summary>
		internal virtual byte FlagByte
		{
			get
			{
				return flagByte;
			}
			set
			{
				flagByte = value;
			}
		}

		/// <summary>
		/// Must run before the layout fields or Keyframes are used, since until then they are null;
		/// each call replaces all layouts with new instances.
		/// </summary>
		protected void Initialize()
		{
			Primary = new ObjectLayout();
			Specular = new ObjectLayout();
			Emissive = new ObjectLayout();
			Output = new ObjectLayout();
			Config = new ExtendedObjectLayout();
			Input = new ObjectLayout();
			Back = new ObjectLayout();
			Front = new ObjectLayout();
			Secondary = new ObjectLayout();
			Bottom = new ObjectLayout();
			Diffuse = new ObjectLayout();
			Left = new ObjectLayout();
			Right = new ObjectLayout();
			Top = new ObjectLayout();
			Ambient = new ObjectLayout();
			Tint = new ObjectLayout();
			Keyframes = new List<DayFirstDate>();
			// Runs after every layout exists, so each Register call receives a live object rather
			// than null.
			LayoutListVTableSignatureSetter.Register(Right, IntConstants.Get(56108));
			LayoutListVTableSignatureSetter.Register(Primary, IntConstants.Get(56112));
			LayoutListVTableSignatureSetter.Register(Bottom, IntConstants.Get(56116));
			LayoutListVTableSignatureSetter.Register(Top, IntConstants.Get(56120));
			LayoutListVTableSignatureSetter.Register(Front, IntConstants.Get(56124));
			LayoutListVTableSignatureSetter.Register(Back, IntConstants.Get(56128));
			LayoutListVTableSignatureSetter.Register(Secondary, IntConstants.Get(56132));
			LayoutListVTableSignatureSetter.Register(Ambient, IntConstants.Get(56136));
			LayoutListVTableSignatureSetter.Register(Emissive, IntConstants.Get(56140));
			LayoutListVTableSignatureSetter.Register(Specular, IntConstants.Get(56144));
			LayoutListVTableSignatureSetter.Register(Diffuse, IntConstants.Get(56148));
			LayoutListVTableSignatureSetter.Register(Left, IntConstants.Get(56152));
			LayoutListVTableSignatureSetter.Register(Input, IntConstants.Get(56156));
			LayoutListVTableSignatureSetter.Register(Output, IntConstants.Get(56160));
			LayoutListVTableSignatureSetter.Register(Tint, IntConstants.Get(56164));
			// Back, Ambient, Diffuse, Left, Input and Output are registered a second time here,
			// each under a different looked-up value.
			LayoutListVTableSignatureSetter.Register(Back, IntConstants.Get(56168));
			LayoutListVTableSignatureSetter.Register(Ambient, IntConstants.Get(56172));
			LayoutListVTableSignatureSetter.Register(Diffuse, IntConstants.Get(56176));
			LayoutListVTableSignatureSetter.Register(Left, IntConstants.Get(56180));
			LayoutListVTableSignatureSetter.Register(Input, IntConstants.Get(56184));
			LayoutListVTableSignatureSetter.Register(Output, IntConstants.Get(56188));
			// Config is set last, after its ExtendedObjectLayout has been created above.
			Config.secondValue = IntConstants.Get(56192);
			Config.fourthValue = IntConstants.Get(56196);
			Config.thirdValue = IntConstants.Get(56200);
			Config.fifthValue = IntConstants.Get(56204);
			Config.firstValue = IntConstants.Get(56208);
			Config.defaultValue = IntConstants.Get(56212);
		}
	}
}
