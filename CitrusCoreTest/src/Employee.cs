/*
 * Represents an employee as a domain object. The parameterless constructor marks it Persisted, and
 * the name constructor marks it New and stores the name in the inherited DataFields. Each
 * constructor then builds an EmployeeModel bound to this instance. The IDomainObject methods are
 * reachable only through that interface, and they pass Details or DataFields to EmployeeData.
 */
using System;
using Citrus.Core.Test.Data;

namespace Citrus.Core.Test
{
    public partial class Employee : DomainObject, IDomainObject
    {
        private EmployeeModel _details;

        // Properties
        public EmployeeModel Details
        {
            get { return this._details; }
            set { this._details = value; }
        }

        // Constructors
        public Employee() : base(DomainObjectState.Persisted) {
            this._details = null;
            this._details = new EmployeeModel(this);
        }

        public Employee(String name) : base(DomainObjectState.New) {
            this._details = null;
            // The name is stored before the EmployeeModel is built, so it is in DataFields when
            // the model receives this instance.
            this.DataFields["Name"] = name;
            this._details = new EmployeeModel(this);
        }

        // IDomainObject methods
        void IDomainObject.CreateEntity() {
            EmployeeData.Create(this.Details);
        }

        void IDomainObject.LoadEntity(ModelObject EmployeeDetails) {
            EmployeeData.Load(EmployeeDetails, this.DataFields);
        }

        void IDomainObject.UpdateEntity() {
            EmployeeData.Update(this.Details);
        }

        void IDomainObject.DeleteEntity() {
            EmployeeData.Delete(this.Details);
        }
    }
}
