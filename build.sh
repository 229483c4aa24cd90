#!/usr/bin/env bash
# Builds kiss and its tests; "test" runs the tests and "run" starts the program, both on a 32-bit
# Mono (the program reaches its C++ objects by 32-bit offsets). Installs what is missing (Debian,
# as root): Mono's libraries, Xvfb and xauth, and the 32-bit runtime in .mono32/.
set -euo pipefail
cd "$(dirname "$0")"
case $(dpkg --print-architecture) in
    arm64) A=armhf ;;
    amd64) A=i386 ;;
    *) A=$(dpkg --print-architecture) ;;
esac
M=$PWD/.mono32
export DEBIAN_FRONTEND=noninteractive
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
    apt-get update
    apt-get install -y mono-complete xvfb xauth
fi
if [ ! -f "$M/config" ]; then
    dpkg --add-architecture "$A"
    apt-get update
    apt-get install -y $(printf "%s:$A " libc6 libgcc-s1 zlib1g libgssapi-krb5-2 libx11-6 libcairo2 \
        libexif12 libfontconfig1 libgif7 libglib2.0-0 libharfbuzz0b libjpeg62-turbo libpango-1.0-0 \
        libpangocairo-1.0-0 libpng16-16 libtiff6)
    mkdir -p "$M/deb"
    (cd "$M/deb" && apt-get download mono-runtime-sgen:"$A" mono-runtime-common:"$A" libgdiplus:"$A")
    for deb in "$M"/deb/*.deb; do dpkg-deb -x "$deb" "$M"; done
    sed "s|\$mono_libdir/|$M/usr/lib/|g" /etc/mono/config > "$M/config"
fi
dotnet build tests/kiss.Tests.csproj
mono32=(env LD_LIBRARY_PATH="$M/usr/lib" "$M/usr/bin/mono-sgen" --config "$M/config")
case "${1:-}" in
    test)
        [ -n "${DISPLAY:-}" ] || mono32=(xvfb-run -a "${mono32[@]}")
        "${mono32[@]}" "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
            tests/bin/Debug/net48/kiss.Tests.dll ;;
    run)
        "${mono32[@]}" src/bin/Debug/net48/kiss.exe ;;
esac
