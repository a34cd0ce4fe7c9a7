/*
 * Employee persistence stubs for tests that only write messages to the console, except Load, which
 * also copies the "Name" field into the model.
 */
namespace Citrus.Core.Test.Data
{
    using System;

    public static class EmployeeData
    {
        public static void Create(EmployeeModel Details)
        {
            Console.WriteLine("Will create a new employee: " + Details.Name);
        }

        /// <summary>
        /// Details must be an EmployeeModel or the cast throws; a Name value that is not a string
        /// is stored as null because of the "as" conversion.
        /// </summary>
        public static void Load(ModelObject Details, NameValueSet DataFields)
        {
            Console.WriteLine("Load an employee of the name: " + DataFields["Name"]);
            ((EmployeeModel)Details).Name = DataFields["Name"] as string;
        }

        public static void Update(EmployeeModel Details)
        {
            Console.WriteLine("Will update name to: " + Details.Name);
        }

        public static void Delete(EmployeeModel Details)
        {
            Console.WriteLine("Will delete here employee named: " + Details.Name);
            // This clears only the local parameter; the caller's reference is unchanged.
            Details = null;
        }
    }
}
