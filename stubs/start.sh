#!/usr/bin/env bash
# Starts the program from its build output with the stand-ins: the site stand-in (an HTTP proxy
# on 127.0.0.1:${SITE_PORT:-18080}) serving the videos in ${SITE_VIDEOS:-stubs/videos}, its CA
# trusted by Mono, and http_proxy pointing the program at it.
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
port=${SITE_PORT:-18080}
videos=${SITE_VIDEOS:-$top/stubs/videos}
dotnet build "$top/iTube.slnx" >/dev/null
if [ ! -d "$videos" ]; then
  mkdir -p "$videos"
  ffmpeg -v error -f lavfi -i testsrc=size=640x360:rate=30:duration=8 -f lavfi -i sine=frequency=440:duration=8 \
    -c:v libx264 -preset ultrafast -c:a aac -shortest "$videos/sample1.mp4"
  echo "サンプル動画" > "$videos/sample1.txt"
fi
dotnet "$top/stubs/SiteStub/bin/Debug/net10.0/SiteStub.dll" --port "$port" --videos "$videos" \
  --ca "$top/stubs/SiteStub/bin" --nico-mail "${NICO_MAIL:-user@example.jp}" --nico-password "${NICO_PASSWORD:-password}" \
  --fc2-mail "${FC2_MAIL:-user@example.jp}" --fc2-password "${FC2_PASSWORD:-password}" &
site=$!
trap 'kill $site 2>/dev/null' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; do sleep 0.2; done
cert-sync --quiet --user "$top/stubs/SiteStub/bin/ca.pem"
export http_proxy=http://127.0.0.1:$port
# Mono's WebBrowser takes its engine stand-in (mono-webkit.dll, beside the program).
export MONO_BROWSER_ENGINE=webkit
cd "$top/src/bin/Debug/net48"
MONO_IOMAP=all mono iTube.exe
