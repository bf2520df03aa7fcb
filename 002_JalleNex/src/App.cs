// JalleNex's WPF application, in its plainest form. WPF does not run under Mono: this compiles
// against the reference assemblies, and StartApplication, which runs it, is not run here.
using System.Windows;

internal class App : Application
{
}
