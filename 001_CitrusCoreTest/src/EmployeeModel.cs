namespace Citrus.Core.Test
{
    public class EmployeeModel : ModelObject
    {
        private Wrap<string> _name;

        public string Name
        {
            get { return _name.Value; }
            set { _name.Value = value; }
        }

        public EmployeeModel(DomainObject container) : base (container)
        {
            // The wrapper is created before subscribing, so Name is usable immediately after
            // construction.
            _name = new Wrap<string>();
            // Wires name changes to the container, so setting Name through the property notifies
            // the containing object.
            _name.ValueUpdated += NotifyContainer;
        }
    }
}
