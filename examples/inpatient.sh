#!/usr/bin/env bash
# The inpatient jobs in order for the seeded inpatient 李四 (admission 1002, bill 5002): Register
# Z2, FeeUpload Z3, Z3C and Z3 again, Settlement Z4, Z5 and Z5C, Register Z6C and Z2C, through
# examples/run.sh on one virtual screen where examples/answer.sh confirms each dialog. Z5C names
# the settlement Z5 makes, the center's first of the day in a fresh database, as the HIS would.
cd "$(dirname "$0")/.."
export cancel=$(mktemp /tmp/inpatient-settle-cancel-XXXXXX.json)
trap 'rm -f "$cancel"' EXIT
sed "s/\"setl_id\": \"\"/\"setl_id\": \"$(date +%Y%m%d)0000000001\"/" examples/inpatient-settle-cancel.json >"$cancel"
xvfb-run -a bash -c 'examples/answer.sh & examples/run.sh \
  Register examples/inpatient-admit.json \
  FeeUpload examples/inpatient-fee.json FeeUpload examples/inpatient-fee-cancel.json FeeUpload examples/inpatient-fee.json \
  Settlement examples/inpatient-presettle.json Settlement examples/inpatient-settle.json \
  Settlement "$cancel" \
  Register examples/inpatient-discharge-cancel.json Register examples/inpatient-admit-cancel.json; kill %1'
