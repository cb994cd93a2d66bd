#!/usr/bin/env bash
# 启动程序：需要时先编译，启动替身（stubs/standins.sh：SQL Server 替身、网站替身；stubs/explorer.exe），
# 再用 Mono 运行 SimpleDBToolVersionUp/bin/Debug/net48/SimpleDBToolVersionUp.exe。
# 没有桌面（没有 DISPLAY）时在 Xvfb 里运行，用 trayer 作系统托盘，托盘图标的右键菜单可以打开。
# 程序退出时停止这里启动的替身、trayer 和 Xvfb。
set -u
root="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
bin="$root/SimpleDBToolVersionUp/bin/Debug/net48"
tmp="$(mktemp -d)"
pids=()

stop_all() {
    local i
    for ((i = ${#pids[@]} - 1; i >= 0; i--)); do
        kill "${pids[i]}" 2>/dev/null
        wait "${pids[i]}" 2>/dev/null
    done
    "$root/stubs/standins.sh" stop
    rm -rf "$tmp"
}
trap stop_all EXIT
trap 'exit 130' INT TERM

(cd "$root" && dotnet build SimpleDBToolVersionUp.slnx -v q -nologo) || exit 1
"$root/stubs/standins.sh" start || exit 1

export http_proxy=http://127.0.0.1:8888
export MONO_IOMAP=all
# Windows 资源管理器的替身 stubs/explorer.exe
export PATH="$root/stubs:$PATH"

# 没有桌面：Xvfb + trayer（系统托盘）
if [ -z "${DISPLAY:-}" ]; then
    Xvfb -displayfd 3 -screen 0 1280x800x24 -nolisten tcp 3>"$tmp/display" 2>"$tmp/Xvfb.log" &
    pids+=($!)
    for ((i = 0; i < 100; i++)); do
        [ -s "$tmp/display" ] && break
        sleep 0.1
    done
    if [ ! -s "$tmp/display" ]; then
        echo "start.sh: Xvfb 没有启动：" >&2
        cat "$tmp/Xvfb.log" >&2
        exit 1
    fi
    export DISPLAY=":$(head -n1 "$tmp/display")"
    echo "start.sh: Xvfb DISPLAY=$DISPLAY" >&2
    trayer --edge bottom --align right --widthtype request --height 24 >"$tmp/trayer.log" 2>&1 &
    pids+=($!)
    sleep 1
fi

# 程序从它自己的目录运行（ServerIp.xml、配置文件、日志和 Html 文档都在这里）
cd "$bin" || exit 1
mono SimpleDBToolVersionUp.exe "$@" &
pids+=($!)
wait "${pids[-1]}"
