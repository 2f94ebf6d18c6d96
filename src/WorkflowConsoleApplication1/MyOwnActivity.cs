/*
 * A workflow code activity that prints a fixed console message when executed.
 */
using System.Activities;

namespace WorkflowConsoleApplication1
{
    public class MyOwnActivity : CodeActivity
    {
        protected override void Execute(CodeActivityContext context)
        {
            Console.WriteLine("My Own activity");
        }
    }
}
