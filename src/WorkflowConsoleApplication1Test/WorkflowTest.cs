/*
 * Loads Workflow1.xaml from the assembly holding MyOwnActivity, swaps every MyOwnActivity and
 * WriteLine for a console-printing mock, runs the result through WorkflowInvokerTest, and prints
 * the tracking records afterwards.
 */
using System;
using WorkflowConsoleApplication1;
using System.Activities.Statements;
using NUnit.Framework;
using System.Activities;
using Microsoft.Activities.Tracking;
using Microsoft.Activities.UnitTesting;
using System.Reflection;
using System.ComponentModel.Design;



namespace Test
{
    /// <summary>
    /// Takes no arguments, so it can replace both activity types and only prints a fixed line.
    /// </summary>
    public class MyOwnActivityMock : CodeActivity
    {
        protected override void Execute(CodeActivityContext context)
        {
            Console.WriteLine("My Own Mock activity");
        }
    }

    [TestFixture]
    public class WorkflowTest
    {
        [Test]
        public void RunReplacedWorkflows()
        {
            var injector = new XamlInjector("Workflow1.xaml",
                typeof(MyOwnActivity).Assembly);

            // Register replacements before GetActivity, which builds the workflow from the edited
            // XAML.
            injector.ReplaceAll(typeof(MyOwnActivity), typeof(MyOwnActivityMock));
            injector.ReplaceAll(typeof(WriteLine), typeof(MyOwnActivityMock));
            var invokerTest = new WorkflowInvokerTest(injector.GetActivity());
            try
            {
                invokerTest.TestActivity();
            }
            finally
            {

                // Runs in finally so tracking is printed even when the workflow throws.
                invokerTest.Tracking.Trace(TrackingOptions.HidePII | TrackingOptions.DisplayActivities |
                                     TrackingOptions.DisplayArguments | TrackingOptions.DisplayNameFormatted);

            }
        }

    }
}
