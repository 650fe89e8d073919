#!/usr/bin/env bash
# Makes fresh databases from db/ in a data folder of the SQL Server stand-in (stubs/SqlServer), after a build:
#   eDocument       the EF model (eDocument.sql), what the DAL reads beyond it (dal.sql), its stored procedures (procedures/*.sql),
#                   the cultures the code looks up (cultures.sql)
#   priroro-vault   the vault's EF model (Vault.sql)
#   Mimelio         the tables the Mimelio import reads (Mimelio.sql), empty
# Usage: bash db/create.sh [DATA_DIR]   (default: data; serve it with SqlServer.exe --data DATA_DIR)
set -eu
cd "$(dirname "$0")/.."
data=${1:-data}
exe=bin/SqlServer/Debug/SqlServer.exe
shopt -s nullglob
for name in eDocument priroro-vault Mimelio; do
  if [ -e "$data/$name.db" ]; then echo "$data/$name.db exists: remove it first for a fresh database" >&2; exit 1; fi
done
mono "$exe" --data "$data" --run eDocument db/eDocument.sql db/dal.sql db/procedures/*.sql db/cultures.sql
mono "$exe" --data "$data" --run priroro-vault db/Vault.sql
mono "$exe" --data "$data" --run Mimelio db/Mimelio.sql
