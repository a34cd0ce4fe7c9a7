/*
 * Keeps a persistence state for each domain object and turns Save into a create, update or delete
 * call on the subclass. Subclasses must implement IDomainObject, because Save casts this to it.
 * Delete and MarkModified only change the state, and nothing is written until Save runs.
 */
namespace Citrus.Core
{
    public enum DomainObjectState
    {
        New = 0,
        Persisted = 1,
        Modified = 2,
        ToDelete = 3,
        Deleted = 4,
        Unintialized = 5
    }

    public abstract class DomainObject
    {
        private DomainObjectState _objectState;
        private NameValueSet _dataFields = new NameValueSet();

        public DomainObjectState ObjectState
        {
            get { return _objectState; }
        }

        protected NameValueSet DataFields
        {
            get { return _dataFields; }
        }

        protected DomainObject(DomainObjectState state)
        {
            _objectState = state;
        }

        /// <summary>
        /// Creates, updates or deletes the entity through its own IDomainObject methods, by state.
        /// </summary>
        public void Save()
        {
            // The cast throws InvalidCastException when a subclass does not implement
            // IDomainObject.
            IDomainObject entity = (IDomainObject)this;
            // Persisted, Deleted and Unintialized have no case, so Save does nothing in those
            // states.
            switch (_objectState)
            {
                case DomainObjectState.New:
                    entity.CreateEntity();
                    // The state changes only after the call returns, so a throwing call leaves the
                    // state unchanged.
                    _objectState = DomainObjectState.Persisted;
                    break;
                case DomainObjectState.Modified:
                    entity.UpdateEntity();
                    _objectState = DomainObjectState.Persisted;
                    break;
                case DomainObjectState.ToDelete:
                    entity.DeleteEntity();
                    _objectState = DomainObjectState.Deleted;
                    break;
            }
        }

        public void Delete()
        {
            _objectState = DomainObjectState.ToDelete;
        }

        /// <summary>
        /// A New object stays New until it is created.
        /// </summary>
        internal void MarkModified()
        {
            // ToDelete and Deleted are left as they are, so a later edit does not undo a pending
            // delete.
            if (_objectState == DomainObjectState.Persisted)
                _objectState = DomainObjectState.Modified;
        }
    }

	public interface IDomainObject
    {
        void CreateEntity();
        void LoadEntity(ModelObject source);
        void UpdateEntity();
        void DeleteEntity();
    }
}
