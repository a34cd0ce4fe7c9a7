/*
 * Runs Employee and Organisation through their save paths and checks both the console lines
 * printed and the ObjectState values that result. Capture swaps Console.Out for a StringWriter,
 * runs the action, puts the old writer back even if the action throws, and returns the output as
 * non-empty lines. Console.Out is shared by the whole process, which is why the assembly attribute
 * above turns off parallel test runs.
 */
using System;
using System.IO;
using Citrus.Core;
using Citrus.Core.Test;
using Xunit;

// The tests swap Console.Out, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Citrus.Core.Tests
{
    public class DomainTests
    {
        static string[] Capture(Action action)
        {
            TextWriter original = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            // The finally block restores the writer, so a throwing action cannot leave later tests
            // writing into this StringWriter.
            try { action(); }
            finally { Console.SetOut(original); }
            return writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ProgramFlowPrintsLoadsUpdatesAndCreate()
        {
            string[] lines = Capture(() =>
            {
                Employee employee = new Employee();
                Employee other = new Employee("Jack Filler");
                // An employee built without a name and then given one is expected to save as an
                // update, not a create.
                employee.Details.Name = "Jack";
                employee.Save();
                employee.Details.Name = "Jack12";
                employee.Save();
                // No line is expected for this save, so saving again with no change since the last
                // save prints nothing.
                employee.Save();
                // Only the local variable changes; the named employee, never saved, prints a
                // create.
                employee = other;
                employee.Save();
            });
            Assert.Equal(new[] {
                "Load an employee of the name: ",
                "Load an employee of the name: Jack Filler",
                "Will update name to: Jack",
                "Will update name to: Jack12",
                "Will create a new employee: Jack Filler" }, lines);
        }

        [Fact]
        public void EmployeeSavesByStateUntilDeleted()
        {
            Employee employee = new Employee("Ann");
            Assert.Equal(DomainObjectState.New, employee.ObjectState);
            employee.Save();
            Assert.Equal(DomainObjectState.Persisted, employee.ObjectState);
            employee.Details.Name = "Bea";
            Assert.Equal(DomainObjectState.Modified, employee.ObjectState);
            employee.Delete();
            // After Delete, the next save prints a delete line with the current name, Bea; later
            // saves print nothing.
            Assert.Equal(new[] { "Will delete here employee named: Bea" }, Capture(employee.Save));
            Assert.Equal(DomainObjectState.Deleted, employee.ObjectState);
            Assert.Empty(Capture(employee.Save));
        }

        [Fact]
        public void OrganisationSavesOnlyModifiedEmployeesAndDeletes()
        {
            Organisation organisation = new Organisation();
            Employee renamed = new Employee();
            renamed.Details.Name = "Ann";
            Employee saved = new Employee("Bob");
            saved.Save();
            organisation.AddEmployee(renamed);
            organisation.AddEmployee(saved);
            organisation.AddEmployee(new Employee("Cid"));
            // Only "renamed" prints: "saved" is unchanged since its save and "Cid" is still New,
            // so neither gives a line before "Org updated".
            Assert.Equal(new[] { "Will update name to: Ann", "Org updated" }, Capture(organisation.UpdateEntity));
            organisation.Delete();
            // Once the organisation is deleted, Save prints only its own line and none for its
            // employees.
            Assert.Equal(new[] { "Org deleted" }, Capture(organisation.Save));
        }

        [Fact]
        public void RenamedNewEmployeeStaysNewAndIsCreatedUnderNewName()
        {
            Employee employee = new Employee("Ann");
            employee.Details.Name = "Bea";
            // A rename does not move a New employee out of New, so its create uses the new name.
            Assert.Equal(DomainObjectState.New, employee.ObjectState);
            Assert.Equal(new[] { "Will create a new employee: Bea" }, Capture(employee.Save));
        }
    }
}
