using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using Microsoft.VisualStudio.Shell;

namespace ClickerAcePluginVsix
{
    /// <summary>
    /// This is the class that implements the package exposed by this assembly.
    ///
    /// The minimum requirement for a class to be considered a valid package for Visual Studio
    /// is to guarantee that the [PackageRegistration(...)] attribute is present, the package
    /// is exposed via this very assembly.
    /// </summary>
    [PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]
    [Guid(PackageGuidString)]
    public sealed class ClickerAcePluginVsixPackage : AsyncPackage
    {
        /// <summary>
        /// The package GUID that the [Guid] attribute above applies to this class, and the identity
        /// Visual Studio registers the package under. Changing it makes Visual Studio treat the
        /// package as a new one, so any registration or reference keyed to the old value no longer
        /// resolves. It must stay a valid GUID string.
        /// </summary>
        public const string PackageGuidString = "9473003b-a50a-4b05-9e06-809edb81d884";

        /// <summary>
        /// Called asynchronously after VS is loaded
        /// </summary>
        /// <param name="cancellationToken">Can be used to cancel the package load.</param>
        /// <param name="progress">A provider for progress updates.</param>
        /// <returns>An async task to track completion.</returns>
        protected override async Task InitializeAsync(CancellationToken cancellationToken, IProgress<ServiceProgressData> progress)
        {
            // Ensure we run on the UI thread
            await JoinableTaskFactory.SwitchToMainThreadAsync(cancellationToken);
        }
    }
}
