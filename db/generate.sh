#!/usr/bin/env bash
# Regenerates db/eDocument.sql and db/Vault.sql from the built model (after bash build/test.sh or a dotnet build),
# through EF6's own migrator talking to the SQL Server stand-in (see db/Generate.cs).
set -eu
cd "$(dirname "$0")/.."
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
cp bin/eDocument.Core/Debug/*.dll bin/SqlServer/Debug/SqlServer.exe bin/SqlServer/Debug/Mono.Data.Sqlite.dll "$work"/
mcs -nologo -out:"$work/Generate.exe" -r:"$work/EntityFramework.dll" -r:"$work/EntityFramework.SqlServer.dll" -r:"$work/SqlServer.exe" -r:System.Data db/Generate.cs
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
cat > "$work/Generate.exe.config" <<CONFIG
<configuration><connectionStrings>
  <add name="priroro-vault-ConnectionString" providerName="System.Data.SqlClient" connectionString="Data Source=127.0.0.1,$port;Initial Catalog=priroro-vault;User ID=sa;Password=-" />
</connectionStrings></configuration>
CONFIG
mono "$work/Generate.exe" "$work" db "$port"
