/*
 * Keeps a list of employees as a domain object that starts in the Persisted state. Its public
 * IDomainObject methods only write console messages, except UpdateEntity. UpdateEntity first calls
 * Save on each employee whose state is Modified.
 */
using System;
using System.Collections.Generic;

namespace Citrus.Core.Test
{
    public partial class Organisation : DomainObject, IDomainObject
    {
        private List<Employee> _employees;

        // Properties
        public List<Employee> Employees
        {
            get { return this._employees; }
            set { this._employees = value; }
        }

        // constructors
        public Organisation() : base (DomainObjectState.Persisted)
        {
            this.Employees = new List<Employee>();
        }

        // public methods
        public void AddEmployee(Employee newEmployee)
        {
            // No null or duplicate check is made, so the same employee added twice appears twice
            // in the list.
            Employees.Add(newEmployee);
        }

        // IDomainObject methods
        public void CreateEntity()
        {
            Console.WriteLine("Org created");
        }

        public void LoadEntity(ModelObject details)
        {
            Console.WriteLine("Org loaded");
        }

        public void UpdateEntity()
        {
            foreach (Employee e in Employees)
            {
                // Employees in any other state, including New ones added through AddEmployee, are
                // skipped here and not saved.
                if (e.ObjectState == DomainObjectState.Modified)
                    e.Save();
            }

            Console.WriteLine("Org updated");
        }

        public void DeleteEntity()
        {
            Console.WriteLine("Org deleted");
        }
    }
}
