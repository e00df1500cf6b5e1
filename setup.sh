# Sourced by run.sh and test.sh: installs what a new machine lacks, builds the web-service
# stand-in (stubs/UploadAds) and starts it on localhost:8811 until the calling script ends.
command -v mono >/dev/null || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete; } >&2
dotnet build stubs/UploadAds -nologo -v q -clp:ErrorsOnly >&2 || exit 1
dotnet stubs/UploadAds/bin/Debug/net10.0/UploadAds.dll >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
for i in $(seq 150); do (echo >/dev/tcp/localhost/8811) 2>/dev/null && break; sleep 0.2; done
