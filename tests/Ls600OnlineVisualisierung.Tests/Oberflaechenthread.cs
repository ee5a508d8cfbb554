using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using HarmonyLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    /// <summary>net48 kennt das Attribut nicht; der Compiler braucht nur den Namen</summary>
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Ls600OnlineVisualisierung.Tests
{
    /// <summary>
    /// Der Oberflächen-Thread der Tests: ein Thread mit laufendem Dispatcher, wie ihn das Programm hat.
    /// Monos WindowsBase kennt Dispatcher.BeginInvoke(Delegate, params object[]) nur als NotImplementedException;
    /// die Tests leiten den Aufruf auf die Überladung mit Priorität um, die Mono hat. DependencyObject.Equals/GetHashCode
    /// (ModelVerwaltung vergleicht die Modelle) fehlen dort ebenso; sie vergleichen hier die Referenzen, wie WPF es tut.
    /// </summary>
    public static class Oberflaechenthread
    {
        /// <summary>
        /// Filled during type initialisation. Einrichten calls Ausfuehren, so the dispatcher thread
        /// is already running by the time module initialisation finishes.
        /// </summary>
        public static readonly Dispatcher Dispatcher = Starte();

        /// <summary>
        /// Runs when the module loads, before any test, so every Dispatcher.BeginInvoke and
        /// DependencyObject comparison goes through the patches.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Einrichten()
        {
            Harmony harmony = new Harmony("Ls600OnlineVisualisierung.Tests");
            harmony.Patch(
                AccessTools.Method(typeof(Dispatcher), "BeginInvoke", new[] { typeof(Delegate), typeof(object[]) }),
                new HarmonyMethod(typeof(Oberflaechenthread), nameof(BeginInvokeMitPrioritaet)));
            harmony.Patch(AccessTools.Method(typeof(DependencyObject), "Equals", new[] { typeof(object) }),
                new HarmonyMethod(typeof(Oberflaechenthread), nameof(GleicheReferenz)));
            harmony.Patch(AccessTools.Method(typeof(DependencyObject), "GetHashCode"),
                new HarmonyMethod(typeof(Oberflaechenthread), nameof(HashDerReferenz)));
            // The first access to the Logger singleton happens on the dispatcher thread rather
            // than on a test or communication thread.
            Ausfuehren(() => Renvenia.FenroLix.Logger.Instance.ToString());
        }

        /// <summary>
        /// This is a Harmony prefix. Returning false skips the original method, and __result
        /// becomes the caller's return value.
        /// </summary>
        private static bool BeginInvokeMitPrioritaet(Dispatcher __instance, Delegate method, object[] args, ref DispatcherOperation __result)
        {
            // The delegate and its arguments run later on the dispatcher thread at Normal
            // priority.
            __result = __instance.BeginInvoke(DispatcherPriority.Normal, new Action(() => method.DynamicInvoke(args)));
            return false;
        }

        /// <summary>
        /// __0 binds the first argument by position, whatever its parameter name is.
        /// </summary>
        private static bool GleicheReferenz(DependencyObject __instance, object __0, ref bool __result)
        {
            __result = ReferenceEquals(__instance, __0);
            return false;
        }

        private static bool HashDerReferenz(DependencyObject __instance, ref int __result)
        {
            // This is an identity hash, consistent with the ReferenceEquals comparison above.
            __result = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(__instance);
            return false;
        }

        /// <summary>Führt die Funktion auf dem Oberflächen-Thread aus und liefert ihr Ergebnis</summary>
        public static T Ausfuehren<T>(Func<T> funktion)
        {
            // Must not be called on the dispatcher thread itself, because WaitOne would block the
            // very thread that has to run the action. If funktion throws, Set is never reached.
            T ergebnis = default(T);
            var fertig = new ManualResetEvent(false);
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { ergebnis = funktion(); fertig.Set(); }));
            fertig.WaitOne();
            return ergebnis;
        }

        private static Dispatcher Starte()
        {
            Dispatcher dispatcher = null;
            var bereit = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                // The dispatcher must be captured before Run, which only returns once the
                // dispatcher shuts down.
                dispatcher = Dispatcher.CurrentDispatcher;
                bereit.Set();
                Dispatcher.Run();
            });
            // Run never returns, so a foreground thread would keep the test process alive.
            thread.IsBackground = true;
            thread.Start();
            // Without this wait, Starte could return null before the thread has assigned
            // dispatcher.
            bereit.WaitOne();
            return dispatcher;
        }
    }
}
