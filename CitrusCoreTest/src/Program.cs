/*
 * Exercises Employee by renaming one instance and saving it repeatedly, then saving a second,
 * named instance through the same variable.
 */
using System;
using Citrus.Core;

namespace Citrus.Core.Test {
  class Program {
    static void Main(string[] args) {
      var employee = new Employee();

      var other = new Employee("Jack Filler");

      employee.Details.Name = "Jack";
      employee.Save();

      employee.Details.Name = "Jack12";
      employee.Save();

      // Saves again with no change since the previous call.
      employee.Save();

      employee = other;
      employee.Save();
      

      // Waits for a key so the console stays open.
      Console.ReadKey();
    }
  }
}
