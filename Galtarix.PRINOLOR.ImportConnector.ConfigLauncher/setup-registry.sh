#!/bin/sh
# Setup of the configuration tool (both brands) and of the connector service it starts: copies the
# sample settings to a working folder (default ./.connector) and writes the registry values the
# tool reads into Mono's file registry at $MONO_REGISTRY_PATH (default ./.registry).
# Run from the repo root after the build.
set -e
ROOT=$(pwd)
CONF=${1:-$ROOT/.connector}
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$ROOT/.registry}
mkdir -p "$CONF/XmlTypes" "$CONF/Schemas"
cp Galtarix.PRINOLOR.ImportConnector.Config/samples/*.xml Galtarix.PRINOLOR.ImportConnector.Config/samples/*.xsd Galtarix.PRINOLOR.ImportConnector.Config/samples/log4net.config Galtarix.PRINOLOR.ImportConnector.Config/samples/RenderDefault.xslt "$CONF/"
CONNECTOR=$ROOT/Galtarix.Prinolor.CalreMex/bin/Debug/net48/Galtarix.Prinolor.CalreMex.exe
csharp -e '
var conf = "'"$CONF"'";
var lm = Microsoft.Win32.Registry.LocalMachine;
foreach (var brand in new[] { @"SOFTWARE\Obdera\CaptureConnector", @"SOFTWARE\Galtarix\KIC-ED\KCPlugIn" })
    using (var k = lm.CreateSubKey(brand)) {
        k.SetValue("ConfigPath", conf);
        k.SetValue("XmlTypesPath", System.IO.Path.Combine(conf, "XmlTypes"));
        k.SetValue("SchemasPath", System.IO.Path.Combine(conf, "Schemas"));
    }
using (var k = lm.CreateSubKey(@"SOFTWARE\Galtarix Image Products\Ascent Capture\3.0")) {
    k.SetValue("ServerPath", System.IO.Path.GetFullPath("stubs/CaptureServer"));
    k.SetValue("ExePath", System.IO.Path.GetFullPath("stubs/Galtarix.DBLite/bin/Debug/net48"));
}
// services of the service manager stand-in: the connector (KC Plug-In) and the PRINOLOR server
foreach (var s in new[] { new[] { "KIC-ED-KCPlugIn", "/bin/sh -c \"rm -f '"$CONF"'/KIC-ED-KCPlugIn.lock; exec /usr/bin/mono-service --no-daemon -l:'"$CONF"'/KIC-ED-KCPlugIn.lock -m:KIC-ED-KCPlugIn '"$CONNECTOR"'\"" },
                          new[] { "TCSRV", "/usr/bin/mono '"$ROOT"'/stubs/PrinolorServer/bin/Debug/net48/PrinolorServer.exe 25082 '"$CONF"'/prinolor-messages" } })
    using (var k = lm.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + s[0])) {
        k.SetValue("Name", s[0]);
        k.SetValue("ImagePath", s[1]);
    }
'
echo "settings in $CONF, registry in $MONO_REGISTRY_PATH"
