/*
 * Gives the toolbox's description texts through one shared instance. Each property looks its
 * string up again on every read, in the calling thread's current UI culture, so a culture changed
 * between reads gives the new language's text on the next read.
 */
using System.Resources;

namespace Lid57x_toolbox.Resources
{
    // The descriptions that the toolbox shows, in the current UI culture (MyStrings.resx and its translations).
    internal class MyStrings
    {
        /// <summary>
        /// Reads the resources named after this type's full name from its assembly and from the
        /// satellite assemblies of its cultures.
        /// </summary>
        private readonly ResourceManager resourceManager = new ResourceManager(typeof(MyStrings));

        public static MyStrings Instance { get; } = new MyStrings();

        /// <summary>
        /// Falls back to the neutral resources where a culture lacks the name, and gives null when
        /// none of them has it.
        /// </summary>
        public string DescIdle => this.resourceManager.GetString("DescIdle");

        public string DescIdleKid => this.resourceManager.GetString("DescIdleKid");

        public string DescSoft57x => this.resourceManager.GetString("DescSoft57x");

        public string DescSoft57xNet => this.resourceManager.GetString("DescSoft57xNet");

        public string DescMenuCreator => this.resourceManager.GetString("DescMenuCreator");

        public string DescHistoryExtractor => this.resourceManager.GetString("DescHistoryExtractor");

        public string DescWizSettings => this.resourceManager.GetString("DescWizSettings");

        public string DescBootloader => this.resourceManager.GetString("DescBootloader");

        public string DescCheckUpdates => this.resourceManager.GetString("DescCheckUpdates");

        public string DescAutoUpdates => this.resourceManager.GetString("DescAutoUpdates");
    }
}
