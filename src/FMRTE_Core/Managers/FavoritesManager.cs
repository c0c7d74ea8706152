/*
 * Keeps favourite items per savegame and stores them as XML in favorites.xml under
 * App2.AppPaths.SafeBaseDirectory. One shared FavoritesManager comes from getInstance or Load, and
 * Load replaces it with the file's contents, so it should run before other code keeps a reference.
 * AddItem, RemoveItem and HasItem work on the savegame whose ID equals App2.GameEnvironment.Level,
 * passing on to FavoritesSaveGame, which matches items by ID and case-insensitive type. Changes
 * stay in memory until Save is called.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using log4net;

namespace FMRTE_Core.Managers
{
    [Serializable()]
    [XmlRoot(ElementName = "Favorites")]
    public class FavoritesManager
    {
        private const string FILENAME = "favorites.xml";

        private List<FavoritesSaveGame> _savegames = null;

        public FavoritesManager()
        {
            _savegames = new List<FavoritesSaveGame>();
            this.Callback = null;
        }
        private static FavoritesManager _instance = null;

        /// <summary>
        /// Not serialized, so a loaded instance never carries a callback; the owner must set it
        /// again after Load.
        /// </summary>
        [XmlIgnore]
        internal IFavoriteItemUpdated Callback { get; set; }

        public static FavoritesManager getInstance()
        {
            if (_instance == null)
                _instance = new FavoritesManager();
            return _instance;
        }

        /// <summary>
        /// The names the main window's favourites menus use: the shared manager, its subscriber,
        /// the current savegame's favourites, and the write and read back after every change.
        /// </summary>
        internal static FavoritesManager CreateInstance() => getInstance();

        internal void AddSubscriberToChangeFavoritesAlert(IFavoriteItemUpdated window) => Callback = window;

        public FavoritesSaveGame GetSaveGame() => GetCurrentSaveFavorites();

        /// <summary>
        /// Writes the favourites to their file and reads them back into this manager, which stays
        /// the shared one and keeps its subscriber.
        /// </summary>
        internal void LoadFavoritesFromFileOnMemory()
        {
            Save();
            SaveGames = Load().SaveGames;
            _instance = this;
        }

        [XmlArray("Savegames"), XmlArrayItem(typeof(FavoritesSaveGame), ElementName = "Savegame")]
        public List<FavoritesSaveGame> SaveGames
        {
            get { return this._savegames; }
            set { this._savegames = value; }
        }
        
        public FavoritesSaveGame GetCurrentSaveFavorites()
        {
            int savegameID = App2.GameEnvironment.Level;
            // Looks up the current level, and creates and stores an empty entry when none exists,
            // so this never returns null.
            FavoritesSaveGame favorites = this._savegames.Find(p => p.ID == savegameID);
            if (favorites == null)
            {
                favorites = new FavoritesSaveGame(savegameID);
                this._savegames.Add(favorites);
            }
            return favorites;
        }

        public FavoritesSaveGame GetFavorites(int savegameID)
        {
            // Same find-or-create as GetCurrentSaveFavorites, but for any savegame ID.
            FavoritesSaveGame favorites = this._savegames.Find(p => p.ID == savegameID);
            if (favorites == null)
            {
                favorites = new FavoritesSaveGame(savegameID);
                this._savegames.Add(favorites);
            }
            return favorites;
        }

        public static FavoritesManager Load()
        {
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(FavoritesManager));
                string path = Path.Combine(App2.AppPaths.SafeBaseDirectory, FILENAME);

                // A missing file is not an error: the current instance, or a new empty one, is
                // returned.
                if (!File.Exists(path))
                {
                    return getInstance();
                }

                using (TextReader reader = new StreamReader(path))
                {
                    // Replaces the shared instance, so references taken earlier from getInstance
                    // still point at the old object and its callback.
                    _instance = (FavoritesManager)s.Deserialize(reader);
                    _instance.Callback = null;
                    reader.Close();
                }

                return _instance;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void Save()
        {
            string path = Path.Combine(App2.AppPaths.SafeBaseDirectory, FILENAME);
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(FavoritesManager));
                // StreamWriter overwrites the whole file each time; failures are logged and
                // rethrown.
                using (TextWriter w = new StreamWriter(path))
                {
                    x.Serialize(w, this);
                    w.Close();
                }
            }
            catch (Exception e)
            {
                App2.LoggingConfigurator.ReportLogger.Error(e);
                throw e;
            }
        }

        public bool AddItem(int id, string type, string name)
        {
            // Uses GetFavorites, so adding for a level with no entry first creates that entry.
            FavoritesSaveGame sg = this.GetFavorites(App2.GameEnvironment.Level);
            if (sg != null)
            {
                sg.AddItem(id, type, name);
                // Fires even when the item was already present and nothing was added.
                if (this.Callback != null)
                    this.Callback.CustomFavoritesUpdated();
                return true;
            }
            else
                return false;
        }

        public bool RemoveItem(int id, string type)
        {
            FavoritesSaveGame sg = this.GetFavorites(App2.GameEnvironment.Level);
            if (sg != null)
            {
                sg.RemoveItem(id, type);
                // Fires even when no matching item was found.
                if (this.Callback != null)
                    this.Callback.CustomFavoritesUpdated();
                return true;
            }
            else
                return false;
        }

        // The nation page's names: its nation is added (with its continent) and removed as a
        // nation favourite.
        internal bool Add(int id, string name, FMRTE_Framework.GameObjects.Continent continent) => AddItem(id, App2.FavoriteType.NATION, name);
        internal bool Remove(int id, string name) => RemoveItem(id, App2.FavoriteType.NATION);

        public bool HasItem(int id, string type)
        {
            // Even a lookup creates an empty entry for a level not seen before, which Save then
            // writes out.
            FavoritesSaveGame sg = this.GetFavorites(App2.GameEnvironment.Level);
            if (sg != null)
            {
                return sg.HasItem(id, type);
            }
            else
                return false;
        }
    }
    
    /// <summary>
    /// One savegame's favourites, written as an element with an id attribute and an items list; the
    /// parameterless constructor serves XmlSerializer.
    /// </summary>
    public class FavoritesSaveGame
    {
        public FavoritesSaveGame()
        {
            Items = new List<FavoriteItem>();
        }

        public FavoritesSaveGame(int savegameID)
        {
            ID = savegameID;
            Items = new List<FavoriteItem>();
        }

        [XmlAttribute("id")]
        public int ID { get; set; }

        [XmlArray("items")]
        [XmlArrayItem(typeof(FavoriteItem), ElementName = "item")]
        public List<FavoriteItem> Items { get; set; }

        // The main window's menus read the items as favorites.
        [XmlIgnore]
        public List<FavoriteItem> favorites => Items;

        public void AddItem(int id, string type, string name)
        {
            if (this.Items == null)
                this.Items = new List<FavoriteItem>();
            // Duplicates are judged by ID and case-insensitive type only: after adding (5, player,
            // A), adding (5, Player, B) keeps the single item named A.
            FavoriteItem isFound = this.Items.Find(p => p.ID == id && string.Equals(p.Type, type, StringComparison.InvariantCultureIgnoreCase));
            if (isFound == null)
                this.Items.Add(new FavoriteItem(id, name, type));
        }

        public void RemoveItem(int id, string type)
        {
            // A null list is replaced with an empty one, so there is nothing to remove.
            if (this.Items == null)
                this.Items = new List<FavoriteItem>();
            else
            {
                FavoriteItem isFound = this.Items.Find(p => p.ID == id && string.Equals(p.Type, type, StringComparison.InvariantCultureIgnoreCase));
                if (isFound != null)
                    this.Items.Remove(isFound);
            }
        }

        public bool HasItem(int id, string type)
        {
            if (this.Items == null) return false;
            FavoriteItem isFound = this.Items.Find(p => p.ID == id && string.Equals(p.Type, type, StringComparison.InvariantCultureIgnoreCase));
            if (isFound != null)
                return true;
            else
                return false;
        }

        public override string ToString()
        {
            return string.Format("Savegame ({0}) has {1} items", this.ID, this.Items.Count);
        }
    }

    /// <summary>
    /// A single favourite stored as the XML attributes id, name and type; the parameterless
    /// constructor gives 0 and empty strings.
    /// </summary>
    public class FavoriteItem
    {
        public FavoriteItem()
        {
            ID = 0;
            Name = string.Empty;
            Type = string.Empty;
        }

        public FavoriteItem(int id, string name, string type)
        {
            ID = id;
            Name = name;
            Type = type;
        }

        [XmlAttribute("id")]
        public int ID { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        // The main window's menus read the type and the name shown as type and description.
        public string type => Type;

        public string description => Name;

        public override string ToString()
        {
            return string.Format("{0} {1} (id: {2})", this.Type, this.Name, this.ID);
        }
    }
}
