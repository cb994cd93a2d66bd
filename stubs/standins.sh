#!/usr/bin/env bash
# 启动/停止替身服务：SQL Server 替身（127.0.0.1:1433，sa/Passw0rd，种子库 SampleShop）
# 和网站替身（127.0.0.1:8888，程序经 http_proxy 访问；8889 上另一个账号的供测试用）。需先 dotnet build。
# 用法: stubs/standins.sh start | stop
cd "$(dirname "$0")"
run=/tmp/simpledbtool-standins
case "$1" in
start)
    mkdir -p $run
    start_one() { # 名称 dll 参数...
        local name=$1 dll=$2; shift 2
        dotnet "$dll" "$@" > $run/$name.log 2>&1 &
        echo $! > $run/$name.pid
        for i in $(seq 1 100); do
            grep -q "listening on" $run/$name.log && { echo "$name: $(head -1 $run/$name.log)"; return 0; }
            sleep 0.2
        done
        echo "$name did not start:"; cat $run/$name.log; return 1
    }
    start_one SqlServerStandIn SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll --port 1433 --user sa --password Passw0rd &&
    start_one WebStandIn WebStandIn/bin/Debug/net10.0/WebStandIn.dll --port 8888 --user demo_user --password YOUR_PASSWORD &&
    # 测试用：账号与程序发送的不同的网站替身
    start_one WebStandInOtherAccount WebStandIn/bin/Debug/net10.0/WebStandIn.dll --port 8889 --user other_user --password other_password
    ;;
stop)
    for f in $run/*.pid; do [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null; rm -f "$f"; done
    ;;
*)
    echo "usage: $0 start|stop"; exit 2 ;;
esac
