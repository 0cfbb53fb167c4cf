#!/bin/sh
# Stand-in for the file-type registration that Windows keeps: writes the http and txtfile shell
# open commands into Mono's registry (ClassesRoot, kept under /etc/mono/registry), where the
# program looks up the default browser and the text editor.
# The browser's command is "path" "%1", the editor's path %1.
# Usage: sh stubs/register-shell.sh BROWSER EDITOR, e.g. /usr/bin/chromium /usr/bin/mousepad
[ $# -eq 2 ] || { echo "usage: sh $0 BROWSER EDITOR" >&2; exit 2; }
IEA_BROWSER="$1" IEA_EDITOR="$2" csharp -e '
var objKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"http\shell\open\command");
objKey.SetValue("", "\"" + Environment.GetEnvironmentVariable("IEA_BROWSER") + "\" \"%1\"");
objKey.Close();
objKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"txtfile\shell\open\command");
objKey.SetValue("", Environment.GetEnvironmentVariable("IEA_EDITOR") + " %1");
objKey.Close();
'
