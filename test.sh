dotnet build -v q || exit 1
passed=0 failed=0
check()
{
    if dotnet run --no-build -- "${@:2}" | grep -qxF -- "$1"; then passed=$((passed + 1)); else failed=$((failed + 1)); fi
}
check 6 1 2 3
check '***** Exception *****' 1 x
echo "$passed passed, $failed failed"
[ $failed = 0 ]
