/*
 * Rebuilds the Continents list from Nations by collecting each nation's selected continent, then
 * removing duplicates and entries the name predicate flags.
 */
namespace App2
{
    internal sealed partial class GameDatabase : IProgressReporter
    {
        private void BuildContinents()
        {
            // Ends early with the list untouched. A null or larger list is decided by table
            // lookups; otherwise the list is kept only while Nations is the same object as
            // NationListHolder.Value.
            if (((byte)(Continents == null ? ConstantTable.Get(57152) : Continents.Count > ConstantTable.Get(57144) ? ConstantTable.Get(57148) : (object)Nations == (object)NationListHolder.Value ? 1 : 0) != 0))
            {
                return;
            }
            Continents = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Continent>();
            using (System.Collections.Generic.List<FMRTE_Framework.GameObjects.Nation>.Enumerator enumerator = Nations.GetEnumerator())
                while (enumerator.MoveNext())
                {
                    FMRTE_Framework.GameObjects.Nation nation = enumerator.Current;
                    FMRTE_Framework.GameObjects.Continent continent = NationContinentReader.SelectContinent(nation);
                    // A nation's continent is kept only when the comparer finds it different from
                    // NoBaseObject.Value.
                    if (BaseObjectEqualityComparer.AreDifferentBaseObjects(continent, NoBaseObject.Value))
                        Continents.Add(continent);
                }
            // Duplicates are judged by the comparer instance, not by reference.
            Continents = System.Linq.Enumerable.ToList<FMRTE_Framework.GameObjects.Continent>(System.Linq.Enumerable.Distinct<FMRTE_Framework.GameObjects.Continent>(Continents, SharedRecordComparer.GetInstance()));
            // The predicate is created once and cached in a static field for later rebuilds.
            Continents.RemoveAll(GameDatabase.DelegateCache.ContinentNameMissingFilter ?? (GameDatabase.DelegateCache.ContinentNameMissingFilter = new System.Predicate<FMRTE_Framework.GameObjects.Continent>(GameDatabase.DelegateCache.Shared.IsContinentNameMissing)));
        }
    }
}
