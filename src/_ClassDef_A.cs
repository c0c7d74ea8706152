/*
 * Reads the taskbar's edge through an app-bar message and the desktop work area through
 * SystemParametersInfo, then turns them into a corner point. GetTaskbarAnchor creates a Taskbar
 * and calls ConnectTray first, so the app-bar data that Edge reads is filled. It then reads
 * WorkArea and picks a corner by comparing Edge with a series of constants. WorkArea returns a
 * fixed rectangle when the system call fails, and ConnectAppBar throws when the tray window or the
 * message reply is missing.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace App2 { internal static class TaskbarPosition
{
    /// <summary>
    /// Any exception from ConnectTray passes straight to the caller. For a work area of Left 0, Top
    /// 0, Right 1920, Bottom 1040, the second branch gives (1920, 1040).
    /// </summary>
    public static Point2 GetTaskbarAnchor() {
      Taskbar impl = new Taskbar();
      impl.ConnectTray();
      System.Drawing.Rectangle rectangle;
      rectangle = impl.WorkArea;
      // These defaults stay when Edge matches none of the four branches.
      int anchorX = IntConstants.Get(2068);
      int anchorY;
      anchorY = IntConstants.Get(2072);
      if ((int) impl.Edge == IntConstants.Get(2076)) {
        anchorX = rectangle.Left + IntConstants.Get(2080);
        anchorY = rectangle.Bottom;
      }
      else if ((int) impl.Edge == IntConstants.Get(2084)) {
        anchorX = rectangle.Right;
        anchorY = rectangle.Bottom;
      }
      else if ((int) impl.Edge == IntConstants.Get(2088)) {
        anchorX = rectangle.Right;
        anchorY = rectangle.Top;
      }
      else if ((int) impl.Edge == IntConstants.Get(2092)) {
        anchorX = rectangle.Right;
        anchorY = rectangle.Bottom;
      }
      Point2 point = new Point2();
      // X and Y are set after the reset, so they override whatever it leaves.
      ResetHelper.Reset(ref point);
      point.X = anchorX;
      point.Y = anchorY;
      return point;
    }
}

internal sealed class Taskbar
    {
      private const int AbeBottom = 3;
      private const int AbeLeft = 0;
      private const int AbeRight = 2;
      private const int AbeTop = 1;
      private const int AbmGetTaskbarPos = 5;
      private const uint SpiGetWorkArea = 48;
      private Taskbar.NativeAppBarData appBarData;

      [DllImport("user32.dll", EntryPoint = "FindWindow")]
      private static extern IntPtr FindWindow(
        string className,
        string windowName);

      [DllImport("shell32.dll", EntryPoint = "SHAppBarMessage")]
      private static extern uint SHAppBarMessage(
        uint message,
        ref Taskbar.NativeAppBarData data);

      [DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
      private static extern int SystemParametersInfo(
        uint action,
        uint param,
        IntPtr vparam,
        uint winIni);

      /// <summary>
      /// Reads the edge last written by ConnectAppBar; a raw value outside -1 to 3 becomes an
      /// unnamed enum value.
      /// </summary>
      public Taskbar.TaskbarEdge Edge => (Taskbar.TaskbarEdge) (int) this.appBarData.Edge;

      public Rectangle WorkArea
      {
        get
        {
          int num = IntConstants.Get(2096);
          Taskbar.NativeRect structure = new Taskbar.NativeRect();
          IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf((object) structure));
          // The call fills the unmanaged buffer, which is then copied back into a NativeRect.
          num = SystemParametersInfo((uint) IntConstants.Get(2100), (uint) IntConstants.Get(2104), buffer, (uint) IntConstants.Get(2108));
          structure = (Taskbar.NativeRect) Marshal.PtrToStructure(buffer, ((object) structure).GetType());
          if (num == IntConstants.Get(2112))
          {
            Marshal.FreeHGlobal(buffer);
            // Converts edges to a size: Left 0 and Right 1920 give width 1920.
            return new Rectangle(structure.Left, structure.Top,
              structure.Right - structure.Left,
              structure.Bottom - structure.Top);
          }
          return new Rectangle(IntConstants.Get(2116), IntConstants.Get(2120), IntConstants.Get(2124), IntConstants.Get(2128));
        }
      }

      public void ConnectAppBar(string className, string windowName)
      {
        this.appBarData =
          new Taskbar.NativeAppBarData();
        // The size field is set before the message, since the shell reads it to check the
        // structure.
        this.appBarData.Size =
          (uint) Marshal.SizeOf(((object) this.appBarData).GetType());
        IntPtr window = FindWindow(className, windowName);
        if (!(window != IntPtr.Zero))
          throw new Exception("Failed to find taskbar \"Shell_TrayWnd\"");
        // The reply is written into appBarData, which Edge reads later.
        uint result = SHAppBarMessage((uint) IntConstants.Get(2132), ref this.appBarData);
        if (((int) result == IntConstants.Get(2136) ? 1 : 0) == IntConstants.Get(2140))
          throw new Exception("Taskbar AUTO_HIDE not returned");
      }

      public void ConnectTray() => this.ConnectAppBar("Shell_TrayWnd", NullString.Value);

      private struct NativeRect
      {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
      }

      /// <summary>
      /// Fields follow the order of the Win32 APPBARDATA structure that SHAppBarMessage fills.
      /// </summary>
      private struct NativeAppBarData
      {
        public uint Size;
        public IntPtr WindowHandle;
        public uint CallbackMessage;
        public uint Edge;
        public Taskbar.NativeRect Bounds;
        public int Param;
      }

      /// <summary>
      /// Left through Bottom match the Win32 ABE edge numbers; Undefined has no Win32 counterpart.
      /// </summary>
      public enum TaskbarEdge
      {
        Undefined = -1,
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3,
      }
    }
}
