#!/usr/bin/env bash
# Makes fresh databases from db/ in a data folder of the SQL Server stand-in (stubs/SqlServer), after a build:
#   eDocument       the EF model (eDocument.sql), then the DAL's stored procedures (procedures/*.sql)
#   priroro-vault   the vault's EF model (Vault.sql)
# Usage: bash db/create.sh [DATA_DIR]   (default: data; serve it with SqlServer.exe --data DATA_DIR)
set -eu
cd "$(dirname "$0")/.."
data=${1:-data}
exe=bin/SqlServer/Debug/SqlServer.exe
shopt -s nullglob
for name in eDocument priroro-vault; do
  if [ -e "$data/$name.db" ]; then echo "$data/$name.db exists: remove it first for a fresh database" >&2; exit 1; fi
done
mono "$exe" --data "$data" --run eDocument db/eDocument.sql db/procedures/*.sql
mono "$exe" --data "$data" --run priroro-vault db/Vault.sql
