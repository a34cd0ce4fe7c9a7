namespace Citrus.Core.Test
{
    public class EmployeeModel : ModelObject
    {
        private Wrap<string> _name = new Wrap<string>();

        public string Name
        {
            get { return _name.Value; }
            set { _name.Value = value; }
        }

        public EmployeeModel(DomainObject container) : base (container)
        {
            // The wrapper is created with the field, so the base constructor can load Name into it;
            // only changes made after that load notify the containing object.
            _name.ValueUpdated += NotifyContainer;
        }
    }
}
