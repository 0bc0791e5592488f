#!/bin/bash
# Install step (the original shipped a Windows installer): lays out basedir from setup/basedir,
# builds the Jet stand-in's database, builds the native stand-in, maps www.localhost to this machine
# and writes the registry values both programs read into Mono's registry of $HOME,
# under HKCU Software\<author>\<appname>\ taken from CustomTools/App.config.
# Usage: setup/install.sh [basedir] [--mainform DIR]
#   basedir defaults to $HOME/chatdesk. --mainform DIR also makes DIR/F: a link to basedir, the
#   source folder "F:" the Mainform window opens (start it from DIR).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
basedir="$HOME/chatdesk"
mainform=""
while [ $# -gt 0 ]; do
	case "$1" in
		--mainform) mainform="$2"; shift 2 ;;
		*) basedir="$1"; shift ;;
	esac
done
mkdir -p "$basedir"
basedir=$(cd "$basedir" && pwd)
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$root/CustomTools/App.config"; }
key="Software\\$(setting author)\\$(setting appname)\\"

# basedir: icons, smilies, sounds, Canned Manager, hotkeyDB (items already there are kept)
cp -rn "$root/setup/basedir/." "$basedir/"
if [ -f "$root/setup/basedir/hotkeyDB/hotkeyDB.sql" ]; then
	sqlite3 "$basedir/hotkeyDB/hotKeyDB.mdb" < "$root/setup/basedir/hotkeyDB/hotkeyDB.sql"
fi
if [ -n "$mainform" ]; then
	mkdir -p "$mainform"
	ln -sfn "$basedir" "$mainform/F:"
fi

# the native stand-in (stubs/win32)
if [ -f "$root/stubs/win32/Makefile" ]; then
	make -s -C "$root/stubs/win32"
fi

# www.localhost -> 127.0.0.1 (the programs build http://www.<server>/...)
if ! grep -qE '^[^#]*[[:space:]]www\.localhost([[:space:]]|$)' /etc/hosts; then
	if [ -w /etc/hosts ]; then
		echo "127.0.0.1 www.localhost" >> /etc/hosts
	else
		echo "install.sh: add '127.0.0.1 www.localhost' to /etc/hosts (needs root)" >&2
	fi
fi

# registry values (Mono keeps HKCU under $HOME/.mono/registry); setup/registry.cs writes and reads back
s="$basedir/sounds"
export REG_KEY="$key" REG_VALUES="$(printf '%s\n' \
	basedir "$basedir" modechangetime 5 purgetime 10 invitetime 2 \
	operatorname "" \
	rejectmessage "Sorry, no operator can take your chat now. Please try again later." \
	welcomemessage "Hello, how may I help you?" \
	chatterminated "$s/chatterminated.wav" newmessage "$s/newmessage.wav" newvisitor "$s/newvisitor.wav" \
	tringtring "$s/tringtring.wav" disconnect "$s/disconnect.wav" opmessage "$s/opmessage.wav" \
	mute false proxySet false proxyHost "" proxyPort "" socksProxyHost "" socksProxyPort "" \
	socksproxySet false socksuser "" sockspwd "" sockstype Socks4 locale en-US laststatus 0 \
	followscreen false show_popup_never false)"
tmp=$(mktemp -d)
mcs -nologo -out:"$tmp/registry.exe" "$root/setup/registry.cs"
mono "$tmp/registry.exe"
rm -rf "$tmp"
echo "installed $basedir; registry HKCU\\$key"
