/*
 * The game the editor works on. GetInstance gives the current environment and ResetInstance a
 * fresh one for each load attempt. AttachGame finds the game's process by its executable's name,
 * opens it for reading and writing, records its module details (base address, end, version text,
 * file name) in a ModuleInfo and attaches it through Attach, the one place where a game is handed
 * to MemoryAccess. Level and ConfigPath hold the loaded save game's number and file; no line of
 * the program finds them in the game, so they stay 0 and null. Once attached, Install chooses the
 * data source the load reads through and hands a given loader's records to the memory tools.
 * BuildDate reads the game's current date from memory, at DatePath (the date keyframe the chosen
 * source accepted), each time it is asked.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace App2
{
    internal sealed class GameEnvironment
    {
        private static GameEnvironment instance;

        internal static GameEnvironment GetInstance() => instance ?? (instance = new GameEnvironment());

        internal static GameEnvironment ResetInstance() => instance = new GameEnvironment();

        internal static int Level { get; set; }

        internal static string ConfigPath { get; set; }

        /// <summary>
        /// The data source (layouts and loading method) chosen for the attached game's version;
        /// the database load reads its tables through it.
        /// </summary>
        internal IDataSource DataSource { get; set; }

        /// <summary>
        /// Where the game keeps its current date: the keyframe that the chosen data source's
        /// Validate accepted (its layout record's CurrentKeyframe); the date is read at the path's
        /// ChainAddress.
        /// </summary>
        internal static DayFirstDate DatePath => GetInstance().DataSource?.MemoryAddresses?.CurrentKeyframe;

        /// <summary>
        /// The game's current date, read anew on each use; DateTime.MinValue until a source with a
        /// date keyframe is chosen.
        /// </summary>
        internal static DateTime BuildDate => DatePath == null ? DateTime.MinValue : MemoryAccess.ReadDateTime(FlagSetFactory.CreateFlagSetFromUInt(DatePath.ChainAddress), DatePath.DaysFirst);

        /// <summary>
        /// Finds the running game and attaches it; false when it is not running or cannot be
        /// opened.
        /// </summary>
        internal bool AttachGame()
        {
            Process game = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(FmMemoryScanner.ProcessName)).FirstOrDefault();
            if (game == null) return false;
            IntPtr handle = NativeMethods.OpenProcess(NativeMethods.ProcessAccess, false, game.Id);
            if (handle == IntPtr.Zero) return false;
            ProcessModule main = game.MainModule;
            ModuleInfo module = new ModuleInfo();
            module.Process = game;
            module.Pointer = handle;
            module.Identifier = main.BaseAddress.ToInt32();
            module.EndPoint = module.Identifier + main.ModuleMemorySize;
            module.VersionDescription = main.FileVersionInfo.FileVersion;
            module.FileName = main.FileName;
            Attach(module, new ProcessImage(handle, module.EndPoint));
            return true;
        }

        /// <summary>
        /// The outcome of the last Install: whether the game was attached, and the mode asked for.
        /// </summary>
        internal GameSession session;

        /// <summary>
        /// Attaches the running game for the mode the caller asks for and records the outcome in
        /// session, which the windows read to pick their next step. Once attached, a given
        /// loader's known records are traced through the game's memory by the memory tools.
        /// </summary>
        internal void Install(SwitchState mode, string path, CurrencyLoader loader, bool reload)
        {
            session = new GameSession(AttachGame() ? SwitchState.On : SwitchState.Off, mode);
            if (session.GetState() != SwitchState.On) return;
            ChooseDataSource(MemoryAccess.CurrentModule, mode);
            if (loader == null) return;
            FmMemoryScanner scanner = FmMemoryScanner.GetInstance();
            scanner.TracePlayerTransfers(loader.Bid);
            scanner.TraceDateTransfers(loader.Transfer);
            scanner.TraceClubTransfers(loader.Membership);
            scanner.LogDateOffsets(loader.Metadata);
        }

        /// <summary>
        /// The versioned data source becomes the load's source when it applies to the attached
        /// module in this mode; its defaults are built from the module's base address.
        /// </summary>
        internal void ChooseDataSource(ModuleInfo module, SwitchState mode)
        {
            IDataSource source = new ResourceRewriter();
            if (source.TryApply(module, mode)) DataSource = source;
        }

        /// <summary>
        /// Reads the game's records again through the chosen data source, which the main window's
        /// background refresh asks for on its timer; nothing is read before a source is chosen.
        /// </summary>
        internal void Refresh(bool reload)
        {
            if (DataSource != null) GameDatabase.GetInstance().Load(DataSource);
        }

        /// <summary>
        /// Every read and write after this goes to the given game's image.
        /// </summary>
        internal static void Attach(ModuleInfo module, IMemoryImage image)
        {
            // The game handle the previous attach opened is let go.
            if (MemoryAccess.CurrentModule != null && MemoryAccess.CurrentModule.Pointer != IntPtr.Zero) NativeMethods.CloseHandle(MemoryAccess.CurrentModule.Pointer);
            MemoryAccess.Attach(new GameTarget(module, image));
        }
    }

    internal sealed class GameSession
    {
        private readonly SwitchState state;
        private readonly SwitchState mode;

        internal GameSession(SwitchState state, SwitchState mode)
        {
            this.state = state;
            this.mode = mode;
        }

        internal SwitchState GetState() => state;

        internal SwitchState GetMode() => mode;
    }
}
