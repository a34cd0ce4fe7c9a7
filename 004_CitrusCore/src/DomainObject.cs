namespace Citrus.Core
{
    /// <summary>
    /// The numeric values are explicit, so stored or compared numbers keep their meaning if members
    /// are reordered.
    /// </summary>
    public enum DomainObjectState
    {
        New = 0,
        Clean = 1,
        Dirty = 2,
        ToDelete = 3,
        Deleted = 4,
        Unintialized = 5
    }

	public interface IDomainObject
    {
        void CreateEntity();
        void LoadEntity(ModelObject source);
        void UpdateEntity();
        void DeleteEntity();
    }
}
