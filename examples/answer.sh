#!/usr/bin/env bash
# The cashier of examples/inpatient.sh: on the screen of $DISPLAY, presses 确定 (确认结算, OK, Yes) on
# each dialog the example host opens, until it is stopped. (xdotool's name search does not match
# Chinese titles, so the names are compared here.)
while sleep 1; do
  for w in $(xdotool search --onlyvisible --name . 2>/dev/null); do
    case "$(xdotool getwindowname "$w" 2>/dev/null)" in
      确定 | 确认结算 | OK | Yes) xdotool mousemove --window "$w" 5 5 click 1 ;;
    esac
  done
done
