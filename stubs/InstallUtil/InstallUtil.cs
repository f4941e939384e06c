// Stand-in for the host that runs the uninstall custom action (the setup package, or .NET's
// InstallUtil): Mono's installutil hands no /name=value option to an installer, and Mono's
// Installer.Uninstall is an empty body. This runs the uninstall steps of every [RunInstaller(true)]
// class of an assembly with those options in its Context:
//   mono InstallUtil.exe /u /dir=<folder>/ <assembly>
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

static class InstallUtil
{
    static int Main(string[] args)
    {
        bool uninstall = false;
        string path = null;
        List<string[]> options = new List<string[]>();
        foreach (string arg in args)
        {
            if (arg == "/u" || arg == "/uninstall")
                uninstall = true;
            else if (arg.StartsWith("/") && arg.Contains("="))
                options.Add(arg.Substring(1).Split(new char[] { '=' }, 2));
            else
                path = arg;
        }
        if (!uninstall || path == null)
        {
            Console.Error.WriteLine("usage: InstallUtil.exe /u [/name=value ...] assembly");
            return 1;
        }

        foreach (Type type in Assembly.LoadFrom(path).GetExportedTypes())
        {
            RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
            if (run == null || !run.RunInstaller || !typeof(Installer).IsAssignableFrom(type))
                continue;
            Installer installer = (Installer)Activator.CreateInstance(type);
            // Mono's InstallContext lower-cases the values it parses; they are handed on as typed.
            installer.Context = new InstallContext();
            foreach (string[] option in options)
                installer.Context.Parameters[option[0]] = option[1];
            Step(installer, "OnBeforeUninstall");
            Step(installer, "OnAfterUninstall");
            Console.WriteLine("Uninstalled: " + type.FullName);
        }
        return 0;
    }

    static void Step(Installer installer, string name)
    {
        typeof(Installer).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(installer, new object[] { null });
    }
}
