// Stand-in for System.Activities and Microsoft.Activities.UnitTesting, which need .NET Framework.
using System.Activities;
using System.Reflection;
using System.Xml.Linq;

namespace System.Activities
{
    public class CodeActivityContext;

    public abstract class Activity
    {
        public List<Activity> Activities { get; } = new();

        /// <summary>
        /// An empty default Execute here; System.Activities makes CodeActivity.Execute abstract.
        /// </summary>
        protected virtual void Execute(CodeActivityContext context) { }

        internal void Run(List<string> records)
        {
            records.Add(GetType().Name);
            Execute(new());
            Activities.ForEach(child => child.Run(records));
        }
    }

    public abstract class CodeActivity : Activity;
}

namespace System.Activities.Statements
{
    public class Sequence : Activity;

    /// <summary>
    /// Writes nothing, unlike System.Activities WriteLine, which writes its Text.
    /// </summary>
    public class WriteLine : CodeActivity;
}

namespace Microsoft.Activities.Tracking
{
    public enum TrackingOptions { HidePII, DisplayActivities, DisplayArguments, DisplayNameFormatted }

    public class MemoryTrackingParticipant : List<string>
    {
        public void Trace(TrackingOptions options) => ForEach(Console.WriteLine);
    }
}

namespace Microsoft.Activities.UnitTesting
{
    public class XamlInjector(string path, Assembly local)
    {
        readonly Dictionary<Type, Type> replacements = new();

        public void ReplaceAll(Type original, Type replacement) => replacements[original] = replacement;

        public Activity GetActivity() => Build(XElement.Load(path));

        Activity Build(XElement element)
        {
            var type = local.GetTypes().Concat(GetType().Assembly.GetTypes()).First(t => t.Name == element.Name.LocalName);
            var activity = (Activity)Activator.CreateInstance(replacements.GetValueOrDefault(type, type));
            activity.Activities.AddRange(element.Elements().Select(Build));
            return activity;
        }
    }

    public class WorkflowInvokerTest(Activity activity)
    {
        public Tracking.MemoryTrackingParticipant Tracking { get; } = new();

        public void TestActivity() => activity.Run(Tracking);
    }
}
