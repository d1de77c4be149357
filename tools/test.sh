#!/usr/bin/env bash
# Sets up the machine (tools/setup.sh), then builds and runs every test project.
set -euo pipefail
cd "$(dirname "$0")/.."
bash tools/setup.sh
xvfb-run -a dotnet test ManagerCenter.slnx
