#!/usr/bin/env bash
# ./build.sh test   installs what the build needs, builds everything and runs all tests
# ./build.sh start  builds, starts the cloud platform stand-in, then the program from its start (the launcher)
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

install() {
  local pkgs="mono-complete libgdiplus xvfb xauth fonts-noto-cjk fonts-wqy-microhei cups printer-driver-cups-pdf opencv-data libgtk-3-0 gcc curl"
  # shellcheck disable=SC2086
  if ! dpkg -s $pkgs >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $pkgs >/dev/null
  fi
}

# The designers ask for 微软雅黑 (Microsoft YaHei) in fixed-height labels: WenQuanYi Micro Hei has metrics that fit them,
# where the Noto CJK fallback's taller lines leave Mono's labels blank.
fonts() {
  local conf=/etc/fonts/conf.d/99-microsoft-yahei.conf
  if [ ! -f "$conf" ]; then
    cat > "$conf" <<'XML'
<?xml version="1.0"?>
<!DOCTYPE fontconfig SYSTEM "fonts.dtd">
<fontconfig>
  <alias binding="same"><family>微软雅黑</family><prefer><family>WenQuanYi Micro Hei</family></prefer></alias>
  <alias binding="same"><family>Microsoft YaHei</family><prefer><family>WenQuanYi Micro Hei</family></prefer></alias>
</fontconfig>
XML
    fc-cache -f >/dev/null 2>&1 || true
  fi
}

display() {
  if [ -z "${DISPLAY:-}" ]; then
    Xvfb :77 -screen 0 1366x900x24 -nolisten tcp >/dev/null 2>&1 &
    export DISPLAY=:77
    sleep 1
  fi
}

# Badges print to the default CUPS queue: a cups-pdf queue writes each job as a PDF into ~/PDF.
printer() {
  pgrep -x cupsd >/dev/null || cupsd
  if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
  fi
  lpadmin -d PDF
}

case "${1:-test}" in
  test)
    install
    fonts
    display
    printer
    dotnet build OnsiteClient.sln -nologo -v:q -clp:ErrorsOnly
    local_log=$(mktemp)
    set +e
    dotnet test tests/OnsiteClient.Tests/OnsiteClient.Tests.csproj --no-build -nologo 2>&1 | tee "$local_log"
    rc=${PIPESTATUS[0]}
    set -e
    passed=$(grep -oE 'Passed: +[0-9]+' "$local_log" | grep -oE '[0-9]+' | tail -1)
    failed=$(grep -oE 'Failed: +[0-9]+' "$local_log" | grep -oE '[0-9]+' | tail -1)
    echo "tests: ${passed:-0} passed, ${failed:-0} failed"
    exit "$rc"
    ;;
  start)
    install
    fonts
    display
    dotnet build OnsiteClient.sln -nologo -v:q -clp:ErrorsOnly
    cd bin
    # the cloud platform's stand-in (stubs/CloudPlatform) first, then the launcher
    mono OnsiteClient.CloudPlatform.exe &
    for _ in $(seq 1 50); do
      curl -sf http://127.0.0.1:18080/Api/Security/Keys/v1/PublicKey >/dev/null && break
      sleep 0.2
    done
    mono OnsiteClient.Launcher.exe
    ;;
  *) echo "usage: ./build.sh test|start" >&2; exit 2 ;;
esac
