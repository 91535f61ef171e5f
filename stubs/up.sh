# Sourced by test.sh and start.sh: starts the stand-in server on 127.0.0.1 unless it already
# answers there, and waits until it does.
stub_port=$(grep -o 'Port = [0-9]*' "$(dirname "${BASH_SOURCE[0]}")/StubServer/StubServer.cs" | grep -o '[0-9]*')
if ! (exec 3<>/dev/tcp/127.0.0.1/$stub_port) 2>/dev/null; then
  mono "$(dirname "${BASH_SOURCE[0]}")/StubServer/bin/StubServer.exe" "$(dirname "${BASH_SOURCE[0]}")" > stub.log 2>&1 &
  stub_pid=$!
  for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$stub_port) 2>/dev/null && break; sleep 0.2; done
fi
